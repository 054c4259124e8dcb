using UnityEngine;

public class redtruck : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        // Resets the selection to the red truck every time this object starts, replacing any
        // earlier choice.
        changetruck.trucknum = 1;
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
