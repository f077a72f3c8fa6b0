using UnityEngine;

/// <summary>
/// The levels' pause on the Escape (Android back) key. escape is true when a level starts; the level
/// scripts set it false once a game-over or success panel shows, and Escape then no longer pauses.
/// </summary>
public class pause : MonoBehaviour {
	public static bool escape;

	void Start () {
		escape=true;
	}

	void Update () {
		if(escape && Input.GetKeyDown("escape")){
			AudioListener.pause=!AudioListener.pause;
			Time.timeScale=AudioListener.pause?0:1;
		}
	}
}
