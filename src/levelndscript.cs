/*
 * Tracks remaining enemies for the HUD and ends the mission when none are left. Each enemy's
 * enemycount.Start raises the static totalenemy. Once it is 0 or less after a 5-second grace
 * period, Update hides the HUD canvases and plays the message clip. missionend then shows the
 * level-complete object five seconds later and freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class levelndscript : MonoBehaviour
{
    public AudioClip message;
    public AudioSource audioS;
    bool end;
    int time1;
    public static int killedenemy;
    public static int totalenemy;
    public Text enemyleft;
    public GameObject levelcomplete;
    public GameObject ROOTUI;
    public GameObject MINIMAP;
    public GameObject CANVASmaterial;





    // Use this for initialization
    void Start()
    {

        // Earlier screens leave timeScale at 0. Without this reset, the scaled WaitForSeconds in
        // endcheck would never finish and the end check would never start.
        Time.timeScale = 1;
        StartCoroutine(endcheck());
    }

    // Update is called once per frame
    void Update()
    {

        enemyleft.text = "Enemy " + totalenemy.ToString();


        if (totalenemy <= 0 && time1 == 5)
        {
            CANVASmaterial.SetActive(false);
            MINIMAP.SetActive(false);
            // end limits the clip to one play, since the condition stays true on every later
            // frame.
            if (end == false)
            {              
                audioS.PlayOneShot(message, 1f);
                end = true;
            }
            StartCoroutine(missionend());
        }

    }

    IEnumerator missionend()
    {
        yield return new WaitForSeconds(5);

        levelcomplete.SetActive(true);
        ROOTUI.SetActive(false);
        Time.timeScale = 0;

    }

    IEnumerator endcheck()
    {
        yield return new WaitForSeconds(5);
        time1 = 5;
    }
}
