using UnityEngine;
using System.Collections;

/// <summary>
/// Sets the shared white sight flag while a fighter tagged pla or ene is inside this trigger.
/// </summary>
public class whiteSight1 : MonoBehaviour {

    /// <summary>
    /// Static, so every white fighter and every copy of this script share one flag.
    /// </summary>
    public static bool ban;

    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update () {
        if (ban)
        {
            // A new coroutine starts every frame the flag is set, so many timers may be pending at
            // once.
            StartCoroutine(thoi());
        }
	}


    /// <summary>
    /// Clears the sight flag after a delay.
    /// </summary>
    IEnumerator thoi()
    {
        yield return new WaitForSeconds(2);
        // The oldest pending timer clears the flag two seconds after it started, even if a fighter
        // is still inside; the next stay callback sets it again.
        ban = false;
    }
    /// <summary>
    /// Ons the trigger enter2 d.
    /// </summary>
    /// <param name="col">Col.</param>
    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene")
        {
            ban = true;
        }
    }

    /// <summary>
    /// Ons the trigger stay2 d.
    /// </summary>
    /// <param name="col">Col.</param>
    private void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene")
        {
            ban = true;
        }
    }

    /// <summary>
    /// Ons the trigger exit2 d.
    /// </summary>
    /// <param name="col">Col.</param>
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene")
        {
            ban = false;
        }
    }
}
