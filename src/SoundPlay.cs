using UnityEngine;

public class SoundPlay : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Plays this object's AudioSource, which must be on the same object.
    /// </summary>
    void SoundPly()
    {
        GetComponent<AudioSource>().Play();
    }
}
