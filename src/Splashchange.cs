using UnityEngine;

public class Splashchange : MonoBehaviour {
	private int splashTime = 5;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Time.time counts from app start, so this fires only after five seconds of total run
		// time.
		if(Time.time > splashTime) 
		{
			
			Application.LoadLevel(1);
			
			
		}
	}
}
