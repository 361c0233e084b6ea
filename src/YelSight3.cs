using UnityEngine;

/// <summary>
/// ban means a target entered on the left, ban1 on the right.
/// </summary>
public class YelSight3 : MonoBehaviour {
	public static bool ban;
	public static bool ban1;


	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag=="pla"|| col.gameObject.tag=="ene") {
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
	/// Only a left-side exit clears the flags; a right-side exit leaves ban1 set.
	/// </summary>
	private void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.tag=="pla"|| col.gameObject.tag=="ene") {
			if (col.gameObject.transform.position.x< transform.position.x) {
				ban = false;
				ban1 = false;

			}
		}
	}
}
