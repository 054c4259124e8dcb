using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class playaudio : MonoBehaviour
{
    public AudioClip message;
    public AudioSource audioS;

    // Use this for initialization
    void Start ()
    {
        StartCoroutine(playaudio1());
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    IEnumerator playaudio1()
    {
        yield return new WaitForSeconds(1.5f);
        // Plays the clip through the AudioSource on this same object, 1.5 s after it starts.
        GetComponent<AudioSource>().PlayOneShot(message, 1f);
    }
}
