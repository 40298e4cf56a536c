/*
 * The first instance to wake while sound is enabled starts looping background music at volume 0.2
 * and keeps its object across scene loads. The static AudioBegin flag stops copies in later scenes
 * from starting a second track.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour
{

    public AudioClip SoundClip;

    private AudioSource SoundSource;

    public static bool AudioBegin = false;
    
	private void Awake () 
	{
		if(!AudioBegin && AppController.isSound)
        {
            DontDestroyOnLoad(this.gameObject);
            SoundSource = gameObject.AddComponent<AudioSource>();
            SoundSource.loop = true;
            SoundSource.clip = SoundClip;
            SoundSource.volume = 0.2f;
            SoundSource.Play();
            AudioBegin = true;
        }
	}
    // Use this for initialization
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {

    }
}
