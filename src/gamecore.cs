using UnityEngine;

/// <summary>
/// Holds no state and no behaviour; both callbacks are empty.
/// </summary>
public class gamecore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
