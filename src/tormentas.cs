/*
 * When an object named Nave enters the trigger, flags a storm on Nave_'s ControlNave; a coroutine
 * clears the flag after a random delay and re-arms the collider 15 seconds later.
 */
using UnityEngine;
using System.Collections;

public class tormentas : MonoBehaviour {
	public GameObject Nave_;
	private float tiempotormenta;
	private Animator anim;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D(Collider2D collision){
		Debug.Log ("entra: "+collision.name);
		if (collision.name == "Nave") {
		
			ControlNave n=Nave_.GetComponent<ControlNave>();
			n.tormenta=true;
			// Integer overload: whole seconds from 8 to 14, excluding 15.
			tiempotormenta= Random.Range(8,15);
			GetComponent<CircleCollider2D>().enabled=false;
			StartCoroutine(tiempoFrenarTormenta());
			
		}
	}

	IEnumerator tiempoFrenarTormenta(){
		yield return new WaitForSeconds(tiempotormenta);
		Nave_.GetComponent<ControlNave> ().tormenta = false;
		yield return new WaitForSeconds(15f);
		GetComponent<CircleCollider2D>().enabled=true;
	}

}
