using UnityEngine;

/// <summary>
/// A level's time limit: while enabled, counts targetTime down each frame. The level scripts end the
/// run at 0 and switch it off.
/// </summary>
public class timer : MonoBehaviour {
	public float targetTime;

	void Update () {
		targetTime-=Time.deltaTime;
	}
}
