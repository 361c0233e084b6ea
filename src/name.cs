using UnityEngine;

/// <summary>
/// This component has no behaviour; both methods are empty.
/// </summary>
public class name : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
