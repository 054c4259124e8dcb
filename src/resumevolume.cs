using UnityEngine;

public class resumevolume : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        // Restores sound after scenes that zeroed it, unless the player chose mute.
        if (sceneManager.mute == false)
        {
            AudioListener.volume = 1;
        }
        
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
