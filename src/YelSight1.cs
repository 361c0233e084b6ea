/*
 * Keeps the static flag ban raised while an object tagged "pla" or "ene" overlaps this 2D trigger,
 * and lowers it on exit.
 */
using UnityEngine;
using System.Collections;

public class YelSight1 : MonoBehaviour {
	public static bool ban;

	// Update is called once per frame
	void Update () {
		if (ban) {
			StartCoroutine (thoi());
		}
	}
	IEnumerator thoi()
	{
		// Each timer started while the flag is up clears it after two seconds, and the next stay
		// event raises it again if contact goes on.
		yield return new WaitForSeconds (2);
		ban = false;

	}
	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag=="pla" || col.gameObject.tag=="ene") {
			ban = true;
		}
	}
	private void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.tag=="pla"|| col.gameObject.tag=="ene") {
			ban = true;
		}
	}
	private void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.tag=="pla"|| col.gameObject.tag=="ene") {
			ban = false;
		}
	}
}
