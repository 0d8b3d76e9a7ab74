/*
 * Reports its own 2D collider to Guion.instancia whenever an object tagged Player enters its
 * trigger.
 */
using UnityEngine;

public class Desencadenador : MonoBehaviour {
    Collider2D c2D;
	void Awake () {
        c2D = GetComponent<Collider2D>();
	}
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            Guion.instancia.EntraEnColision(c2D);
        }
    }
}
