using UnityEngine;

public class AnimSequence : MonoBehaviour {
	public GameObject EnableNextItem;
	// Use this for initialization
	void Awake()
	{

	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	 {
		 
	 }

	  void ActiveNextItem()
	 {
	 	// Only an assigned EnableNextItem has its BoxCollider2D switched on, which makes it
	 	// tappable; without one, this item's own stays switched off.
	 	if(EnableNextItem)
	 	{
	 		EnableNextItem.GetComponent<BoxCollider2D>().enabled = true;
	 		
	 	}
	 	else
	 	{
	 		GetComponent<BoxCollider2D>().enabled = false;
	 	}
	 }
}
