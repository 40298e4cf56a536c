using UnityEngine;

public class multiRez : MonoBehaviour {
	
	void Awake () {
	// -1 is Unity's SleepTimeout.NeverSleep, keeping the screen awake.
	Screen.sleepTimeout = -1;
	}

	// Use this for initialization
	void Start () {
		// Forces 16:9 framing whatever the device's real aspect.
		Camera.main.aspect = 1.7777778f; 
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
}
