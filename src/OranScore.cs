using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the first four child Text elements with the orange name, kills, deaths and points; needs
/// at least four Text children.
/// </summary>
public class OranScore : MonoBehaviour {
    Text[] tet;
    // Use this for initialization
    void Start () {
        tet = GetComponentsInChildren<Text>();
    }
	
	// Update is called once per frame
	void Update () {
        tet[0].text = " ORANGE";
        tet[1].text = " " + Rankingg.killOra;
        tet[2].text = " " + Rankingg.DeadOra;
        // Ten points per kill minus five per death, so 1 kill and 3 deaths show -5.
        tet[3].text = " " + (10 * Rankingg.killOra - 5 * Rankingg.DeadOra);
    }
}
