/*
 * Holds the static ban that green11 copies into sightTrc, set while a "pla" or "ene" collider is
 * inside this trigger.
 */
using UnityEngine;
using System.Collections;

public class greenSigh1 : MonoBehaviour {

	public static bool ban;
	
	void Update () {

		if (ban==true ){
			
			// Every frame with ban set starts another 2 s reset timer; OnTriggerStay2D sets ban
			// again while a target stays inside.
			StartCoroutine (thoi());	}}
	
	
	IEnumerator thoi(){
			yield return new WaitForSeconds (2);
			ban=false ;		}

	
	void OnTriggerEnter2D(Collider2D col){
		
		if (col.gameObject.tag == "pla"|| col.gameObject.tag == "ene"){
			ban = true ;
		}
	}
	
	void OnTriggerStay2D(Collider2D col){
		
		if (col.gameObject.tag == "pla"|| col.gameObject.tag == "ene"){
			ban = true ;
		}
		
	}
	
	void OnTriggerExit2D(Collider2D col){
		if (col.gameObject.tag == "pla"|| col.gameObject.tag == "ene"){
			ban = false ;		}
	}
	
}
