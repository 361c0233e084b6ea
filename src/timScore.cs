using UnityEngine;
using UnityEngine.UI;

public class timScore : MonoBehaviour {

    Text[] tet;

    // Use this for initialization
    void Start() {
        // Needs at least four child Text components, in hierarchy order: name, kills, deaths,
        // points.
        tet = GetComponentsInChildren<Text>();
    }

    // Update is called once per frame
    void Update() {
        // Points are 10 per kill minus 5 per death; for example 3 kills and 2 deaths give 20.
        tet[0].text = " PURPLE";
        tet[1].text = " " + Rankingg.killTim;
        tet[2].text = " " + Rankingg.DeadTim;
        tet[3].text = " " + (10 * Rankingg.killTim - 5 * Rankingg.DeadTim);
    }
}
