/*
 * Spawns a Transmision at this object's position and stores the given callback in its accion
 * field, reached through the static instancia.
 */
using UnityEngine;

public class Transmisor : MonoBehaviour
{

    public static Transmisor instancia;
    public Transmision prefabTransmision;

    void Awake()
    {
        instancia = this;
    }

    public void Enviar(System.Action accion)
    {
        Transmision t = Instantiate(prefabTransmision);
        t.transform.position = transform.position;
        t.accion = accion;
    }
}
