using UnityEngine;

public class loadscreeen : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        // Moves straight on to the "playarea 2" scene as soon as this object starts.
        Application.LoadLevel("playarea 2");
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
