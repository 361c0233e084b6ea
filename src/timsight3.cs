/*
 * Sets static flags telling TimAI which way to turn: when a collider tagged "pla" or "ene" enters,
 * ban is set if it is left of this object's x, otherwise ban1.
 */
using UnityEngine;

public class timsight3 : MonoBehaviour {
    public static bool ban;
    public static bool ban1;

    void OnTriggerEnter2D(Collider2D col) {

        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene") {
            if (col.gameObject.transform.position.x < transform.position.x) {
                ban = true;
                ban1 = false;
            }

            else {

                ban = false;
                ban1 = true;
            }
        }
    }

    void OnTriggerExit2D(Collider2D col) {

        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene") {
            // A target leaving on either side clears both flags.
            ban = false;
            ban1 = false;
        }
    }
}
