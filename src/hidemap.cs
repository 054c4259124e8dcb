using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class hidemap : MonoBehaviour
{
    GameObject map;
    bool mapstate;

	// Use this for initialization
	void Start ()
    {
        StartCoroutine(hideminimap());
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    /// <summary>
    /// Toggles the minimap. map is assigned only after the 1.5 s delay below, so this must not run
    /// before then. The first call after that shows the map, because mapstate starts false.
    /// </summary>
    public void hidemap1()
    {
        if(mapstate == true)
        {           
            map.SetActive(false);          
            mapstate = !mapstate;
        }      
        else
        {
            map.SetActive(true);          
            mapstate = !mapstate;
        }
    }

    IEnumerator hideminimap()
    {
        yield return new WaitForSeconds(1.5f);

        // FindGameObjectWithTag finds only active objects. Once the map is hidden below, the
        // reference kept in map is the only way to show it again.
        map = GameObject.FindGameObjectWithTag("map");

        map.SetActive(false);
    }

}
