/*
 * Loads scene sceneNum once the frame times summed in Update reach TimeDelay seconds.
 */
using UnityEngine;

public class changeLevel : MonoBehaviour {
	
	public int sceneNum;
	public float TimeDelay = 5.0f;
	private float counter = 0.0f;
	
	void Start () {
	
	}
	
	void Update () {
	
		counter+=Time.deltaTime;
		
	    if(counter >= TimeDelay) {
			
			Application.LoadLevel(sceneNum);
		}
	}
}
