/*
 * Logs indexed messages with their sender's name, reachable through the static instancia set in
 * Awake.
 */
using UnityEngine;

public class ControlMensajes : MonoBehaviour
{
    public string[] personajes;
    public string[] mensajes;
    public int[] remitentes;
    public static ControlMensajes instancia;
    void Awake()
    {
        instancia = this;
    }



    /// <summary>
    /// With remitentes[2] = 0, index 2 logs personajes[0], then mensajes[2].
    /// </summary>
    public void MostrarCartel(int indice)
    {
        Debug.Log(personajes[remitentes[indice]] + ": " + mensajes[indice]);
    }

    
}
