using UnityEngine;

public class quitscript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

        // Escape, read through Control Freak 2, quits the application.
        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
	}
}
