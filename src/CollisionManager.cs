/*
 * Logs this object's name on each 3D collision, then logs an arrival message when the other
 * object's name matches an entry in Planetas.
 */
using UnityEngine;

public class CollisionManager : MonoBehaviour
{

    public GameObject[] Planetas = new GameObject[2];
    void OnCollisionEnter(Collision collision)
    {
        Debug.Log(name);

        for (int i = 0; i < Planetas.Length; i++)
        {
            if (collision.gameObject.name == Planetas[i].name)
            {
                Mensajes(Planetas[i].name);
            }
        }
    }

    /// <summary>
    /// Only "planeta 1" and "planeta 2" produce a message; any other matching name logs nothing.
    /// </summary>
    void Mensajes(string nPlanet)
    {
        switch (nPlanet)
        {
            case "planeta 1":
                Debug.Log("llegaste al planeta 1");
                break;
            case "planeta 2":
                Debug.Log("llegaste al planeta 2");
                break;
        }
    }
}
