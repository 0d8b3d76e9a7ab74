/*
 * Destroys its own GameObject secondsLeft seconds after Start, counted in scaled game time by
 * WaitForSeconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SelfDestruct : MonoBehaviour {

	public float secondsLeft;
	
	void Start ()
	{
		StartCoroutine(WaitAndDestroy());
	}

	IEnumerator WaitAndDestroy()
	{
		yield return new WaitForSeconds(secondsLeft);
		Destroy(gameObject);
	}
}
