using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Fills the first four child Text elements with the black name, kills, deaths and points; needs at
/// least four Text children.
/// </summary>
public class blakScore : MonoBehaviour {
    Text[] tet;
    // Use this for initialization
    void Start () {
        tet = GetComponentsInChildren<Text>();
    }
	
	// Update is called once per frame
	void Update () {
        tet[0].text = " BLACK";
        tet[1].text = " " + Rankingg.killBlak;
        tet[2].text = " " + Rankingg.DeadBlak;
        // Ten points per kill minus five per death, so 2 kills and 4 deaths show 0.
        tet[3].text = " " + (10 * Rankingg.killBlak - 5 * Rankingg.DeadBlak);
    }
}
