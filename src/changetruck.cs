using UnityEngine;

/// <summary>
/// trucknum is static, so the chosen truck survives scene loads: 1 is red, 2 is blue, 3 is pak.
/// Update shows only the matching model every frame, and any other value leaves the models as they
/// are.
/// </summary>
public class changetruck : MonoBehaviour
{
    public GameObject red;
    public GameObject blue;
    public GameObject pak;
    public static int trucknum;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(trucknum == 1)
        {
            red.SetActive(true);
            blue.SetActive(false);
            pak.SetActive(false);
        }

        else if(trucknum == 2)
        {
            red.SetActive(false);
            blue.SetActive(true);
            pak.SetActive(false);
        }

        else if (trucknum == 3)
        {
            red.SetActive(false);
            blue.SetActive(false);
            pak.SetActive(true);
        }

    }

    /// <summary>
    /// Next truck. It wraps 3 to 1, so pressing it from 3 shows red.
    /// </summary>
    public void changetruck1()
    {
        trucknum += 1;
        if (trucknum == 4)
        {
            trucknum = 1;
        }

    }


    /// <summary>
    /// Previous truck. It wraps 1 to 3, so pressing it from 1, or before any choice (0), shows pak.
    /// </summary>
    public void changetruck2()
    {
        trucknum -= 1;
        if (trucknum < 1)
        {
            trucknum = 3;
        }


    }
}
