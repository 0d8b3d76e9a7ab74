/*
 * Keeps the latest awakened Guion in a static field and maps a trigger collider to a message by
 * its index in desencadenadores.
 */
using UnityEngine;

public class Guion : MonoBehaviour
{
    public static Guion instancia;
    public Collider2D[] desencadenadores;
    void Awake()
    {
        instancia = this;
    }

    public void EntraEnColision(Collider2D desencadenador)
    {
        ControlMensajes.instancia.MostrarCartel(System.Array.IndexOf(desencadenadores, desencadenador));
    }
}
