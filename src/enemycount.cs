using UnityEngine;

public class enemycount : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        // Each instance adds one to the static total when it starts. Nothing in this class ever
        // lowers it.
        levelndscript.totalenemy += 1;
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
