/*
 * Records in two static flags the side a "pla" or "ene" object entered this trigger from, and
 * clears both on exit.
 */
using UnityEngine;

public class BluSight3 : MonoBehaviour {
	public static bool ban;
	public static bool ban1;


	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag=="pla"|| col.gameObject.tag=="ene") {
			// Left of the trigger's x sets ban; an equal or greater x goes to the else branch and
			// sets ban1.
			if (col.gameObject.transform.position.x< transform.position.x) {
				ban = true;
				ban1 = false;
			} else {
				ban = false;
				ban1 = true;

			}
		}
	}
	/// <summary>
	/// Leaving on either side clears both flags.
	/// </summary>
	private void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.tag=="pla"|| col.gameObject.tag=="ene") {
			ban = false;
			ban1 = false;
		}
	}
}
