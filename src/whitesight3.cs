using UnityEngine;

/// <summary>
/// Records which side of this trigger a fighter entered from, for turning the white fighter.
/// </summary>
public class whitesight3 : MonoBehaviour {

    public static bool ban = false;
    public static bool ban1 = false;


    /// <summary>
    /// Ons the trigger enter2 d.
    /// </summary>
    /// <param name="col">Col.</param>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "pla" || col.gameObject.tag == "ene")
        {
            // Left of this trigger sets ban; level with it or to the right sets ban1.
            if(col.gameObject.transform.position.x < transform.position.x)
            {
                //  trai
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
    /// <summary>
    /// Ons the trigger exit2 d.
    /// </summary>
    /// <param name="col">Col.</param>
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
