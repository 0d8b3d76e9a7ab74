/*
 * Logs a fixed debug line whenever a 2D trigger or 2D collision begins on this object.
 */
using UnityEngine;

public class Onda : MonoBehaviour {

	void Update () {
        
	}

    void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log("asd");
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log("asd");
    }
}
