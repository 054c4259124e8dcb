using UnityEngine;

public class manageload : MonoBehaviour
{
    public GameObject uperbox;
    public GameObject uperbarel;
    // Use this for initialization
    void Start()
    {
        // Both upper loads start hidden, so cargo shows only when another script turns it on.
        uperbox.SetActive(false);
        uperbarel.SetActive(false);
    }

    // Update is called once per frame
    void Update ()
    {
		
	}
}
