using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows yellow's row: name, kills, deaths, points.
/// </summary>
public class YeScore : MonoBehaviour {
	Text[] tet;
	// Use this for initialization
	void Start () {
		tet = GetComponentsInChildren<Text> ();
	}

	// Update is called once per frame
	void Update () {
		tet [0].text = " YELLOW";
		tet [1].text = " " + Rankingg.killYelo;
		tet [2].text = " " + Rankingg.DeadYelo;
		// Points are 10 per kill minus 5 per death; 2 kills and 5 deaths give -5.
		tet [3].text = " " + (10 * Rankingg.killYelo - 5 * Rankingg.DeadYelo);
	}
}
