using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the first four child Text elements with the white name, kills, deaths and points; needs at
/// least four Text children.
/// </summary>
public class whiteScore : MonoBehaviour {
    Text[] tet;
/// <summary>
/// Start this instance.
/// </summary>
	void Start () {
        tet = GetComponentsInChildren<Text>();
    }

/// <summary>
/// Update this instance.
/// </summary>
	void Update () {
        tet[0].text = " WHITe";
        tet[1].text = " " + Rankingg.killWhite;
        tet[2].text = " " + Rankingg.DeadWhite;
        // Points are ten per kill minus five per death, so 3 kills and 2 deaths show 20; the value
        // can go negative.
        tet[3].text = " " + (10* Rankingg.killWhite - 5 * Rankingg.DeadWhite);
    }
}
