using UnityEngine;

public class playanimation : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
   
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Calling Play every frame with the same clip keeps "maleWalk" running. This needs an
        // Animation component on this object that holds that clip.
        gameObject.GetComponent<Animation>().Play("maleWalk");

    }
}
