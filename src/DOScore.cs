/*
 * Shows the dark red side's kills, deaths and score (10 per kill minus 5 per death) in four child
 * Texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class DOScore : MonoBehaviour {

	Text[] tet;
	
	void Start () {
		
		tet = GetComponentsInChildren<Text> ();
	}
	void Update () {
		
		tet[0].text=" DARK RED";      
		tet[1].text=" "+Rankingg .killDo;      
		tet[2].text=" "+Rankingg .DeadDo;
		tet[3].text=" "+ ( (10*Rankingg .killDo)-(5*Rankingg .DeadDo));
	}
}
