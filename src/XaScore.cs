using UnityEngine;
using UnityEngine.UI;

public class XaScore : MonoBehaviour {
    Text[] tet;

    // Use this for initialization
    void Start() {
        tet = GetComponentsInChildren<Text>();
    }

    // Update is called once per frame
    void Update() {
        // Points are 10 per kill minus 5 per death; for example 4 kills and 1 death give 35.
        tet[0].text = " INDIGO";
        tet[1].text = " " + Rankingg.killXanh;
        tet[2].text = " " + Rankingg.DeadXanh;
        tet[3].text = " " + (10 * Rankingg.killXanh - 5 * Rankingg.DeadXanh);
    }
}
