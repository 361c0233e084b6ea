using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows blue's row: name, kills, deaths, points.
/// </summary>
public class bluScore : MonoBehaviour {
	Text[] tet;
	// Use this for initialization
	void Start () {
		tet = GetComponentsInChildren<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		tet [0].text = " BLUE";
		tet [1].text = " " + Rankingg.killBlu;
		tet [2].text = " " + Rankingg.DeadBlu;
		// Points are 10 per kill minus 5 per death; 3 kills and 4 deaths give 10.
		tet [3].text = " " + (10 * Rankingg.killBlu - 5 * Rankingg.DeadBlu);
	}
}
