/*
 * Sets a static flag, read by TimAI as its cue to shoot, while a collider tagged "pla" or "ene"
 * enters or stays in this trigger; exit clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class timSight1 : MonoBehaviour {

    public static bool ban;
	
	// Update is called once per frame
	void Update () {
        if (ban) {
            // Each frame the flag is true starts another coroutine that clears it two seconds
            // later.
            StartCoroutine(thoi());
            
        }
	}


    IEnumerator thoi() {

        yield return new WaitForSeconds(2f);
        ban = false;

    }
    void OnTriggerEnter2D(Collider2D col) {

        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene") {

            ban = true;
        }
    }
    void OnTriggerStay2D(Collider2D col) {
        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene") {

            ban = true;
        }
    }

    void OnTriggerExit2D(Collider2D col) {

        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene") {

            ban = false;
        }
    }

}
