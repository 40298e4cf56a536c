/*
 * Keeps the screen awake, and sets the main camera to a 16:9 aspect and the screen to landscape.
 */
using UnityEngine;

public class multiRez : MonoBehaviour {
	
	void Awake () {
	Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.7777778f; 
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
}
