using UnityEngine;

public class Audio : MonoBehaviour 
{
	void Awake ()
	{
		// Removes a music object carried over from gameplay and clears the flag so sound can start
		// again.
		GameObject MainListener = GameObject.Find("GamePlayM");
		if(MainListener){

			SoundInit.AudioBegin = false;
			Destroy(MainListener);
		}
}
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
}
