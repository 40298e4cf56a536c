/*
 * Fires the "ClickMe" trigger on this object's Animator when a single-finger touch begins over its
 * own collider; ActiveItem and SoundPlay, which fire "Drop" on the item's Animator and play this
 * object's AudioSource, are not called from within this class.
 */
using UnityEngine;

public class StoveTrigger : MonoBehaviour {
	
	Animator animator;
	private Animator itemAnimator;
	public GameObject item;
	// Use this for initialization
	void Awake()
	{

		 animator = GetComponent<Animator>();
		 // item must be assigned in the Inspector before Awake runs.
		 itemAnimator = item.GetComponent<Animator>();
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	 {
		 if(Input.touchCount == 1)
		 {
			  // Handle finger movements based on touch phase.
			         switch (Input.GetTouch(0).phase)
			         {
				        case TouchPhase.Began:
				         
				             Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				             Vector2 touchPos = new Vector2(wp.x, wp.y);
				             // OverlapPoint returns only one collider, so a tap where another
				             // collider overlaps this one may not match.
				             if(this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
				                {
				             		animator.SetTrigger("ClickMe");
				                }
				     
				              break;
			        }
		 }
	 }
	 void ActiveItem()
	 {
	 	itemAnimator.SetTrigger("Drop");
	 }
	 void SoundPlay()
	 {
	 	this.GetComponent<AudioSource>().Play();
	 }
}
