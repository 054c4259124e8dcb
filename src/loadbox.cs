/*
 * A trigger that handles the player's vehicle driving in. It fades the screen, holds the vehicle
 * still while the load object switches on, then releases the vehicle and disables itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loadbox : MonoBehaviour
{
    public GameObject load;
    public GameObject fade;
    public GameObject car;

	// Use this for initialization
	void Start ()
    {
   			
	}

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

       
           
            if (other.tag == "Player")
            {
                
                car = GameObject.FindGameObjectWithTag("Player");
                fade.SetActive(true);
                StartCoroutine(loadluggage());
            }


       
        
    }

    IEnumerator loadluggage()
    {
        yield return new WaitForSeconds(1.5f);
        // Making the body kinematic and disabling the car controller together stop the vehicle
        // from moving or taking input while the load appears.
        car.GetComponent<Rigidbody>().isKinematic = true;
        car.GetComponent<RCCCarControllerV2>().enabled = false;
        load.SetActive(true);
        yield return new WaitForSeconds(1);
        // Three seconds pass in total before control returns. The trigger object is deactivated
        // last, so it cannot fire a second time.
        yield return new WaitForSeconds(2);
        car.GetComponent<RCCCarControllerV2>().enabled = true;
        car.GetComponent<Rigidbody>().isKinematic = false;
        fade.SetActive(false);
        gameObject.SetActive(false);
    }
}
