using UnityEngine;

/// <summary>
/// Holds a load reference only and has no behaviour.
/// </summary>
public class loadbarrel : MonoBehaviour
{
    public GameObject loadtodisable;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}


}
