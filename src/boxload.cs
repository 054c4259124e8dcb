using UnityEngine;

public class boxload : MonoBehaviour
{
    public GameObject loadtodisable;
	// Use this for initialization
	void Start ()
    {
        // Turns the assigned load object on when this object starts.
        loadtodisable.SetActive(true);
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
