// Stand-ins for the engine's standard assets: CrossPlatformInput reads the stand-in Input, and
// CarUserControl is an empty MonoBehaviour (childmakerb only holds a field of it).
public static class CrossPlatformInput {
	public static bool GetButtonDown(string name) { return UnityEngine.Input.GetButtonDown(name); }
}

public class CarUserControl : UnityEngine.MonoBehaviour { }
