using UnityEngine;


public class AnimOrg : MonoBehaviour {
	public GameObject enablenext;

    private Animator anim;         // Handle to the Animator component.

	void Awake()
	{
		anim = enablenext.GetComponent<Animator>();
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	 void ActiveNextItem()
	 {
	 	anim.SetTrigger("click");
	 	// Enabling the collider lets the next object be tapped, so it needs a Collider2D.
	 	enablenext.GetComponent<Collider2D>().enabled = true;
	 }
}
