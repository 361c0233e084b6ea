/*
 * Records on which side a "pla" or "ene" collider entered this trigger: ban for left of this
 * object, ban1 for right, never both at once. Both fields are static and shared.
 */
using UnityEngine;

public class OrangSight3 : MonoBehaviour {

    public static bool ban = false;
    public static bool ban1 = false;

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene")
        {
            // An entrant at exactly the same x falls to the else branch and counts as right.
            if (col.gameObject.transform.position.x < transform.position.x)
            {
                //trai
                ban = true;
                ban1 = false;
            }
            else
            {
                ban = false;
                ban1 = true;
            }
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene")
        {
            // A fighter leaving on either side clears both flags.
            ban = false;
            ban1 = false;
        }
    }
}
