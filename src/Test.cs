using UnityEngine;

public class Test : MonoBehaviour {
	public Sprite[] sauseSprites;
    public int indexNo;
    SpriteRenderer sauseSpriteRenderer;
	// Use this for initialization
	void Awake () {
        sauseSpriteRenderer = GetComponent<SpriteRenderer>();
        // The value stored at indexNo must be a valid index into sauseSprites, or Awake throws.
        sauseSpriteRenderer.sprite = sauseSprites[AppController.itemNoArr[indexNo]];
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
