/*
 * Keeps a static ban flag, shared by every instance, true while a "pla" or "ene" collider overlaps
 * this trigger and false once it exits. Update also schedules a two-second timed clear.
 */
using UnityEngine;
using System.Collections;

public class OrangSight1 : MonoBehaviour {

    public static bool ban;

    // Update is called once per frame
    void Update () {
        if (ban)
        {
            StartCoroutine(thoi());
        }
	}


    IEnumerator thoi()
    {
        yield return new WaitForSeconds(2);
        ban = false;
    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene")
        {
            ban = true;
        }
    }
    private void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene")
        {
            // Stay raises the flag again every physics step, so the timed clear cannot hold it
            // down while a target remains inside.
            ban = true;
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene")
        {
            ban = false;
        }
    }
}
