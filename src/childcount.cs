using UnityEngine;

/// <summary>
/// Has no behaviour beyond Unity's empty Start and Update.
/// </summary>
public class childcount : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
