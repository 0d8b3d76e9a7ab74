/*
 * Start begins a coroutine that waits demora seconds, then runs accion once and destroys its own
 * object.
 */
using System.Collections;
using UnityEngine;

public class Transmision : MonoBehaviour {

	public System.Action accion;
	public float demora;

	void Start ()
	{
		StartCoroutine(EsperarYEjecutar());
	}

	IEnumerator EsperarYEjecutar()
	{
		yield return new WaitForSeconds(demora);
		accion();
		Destroy(gameObject);
	}
}
