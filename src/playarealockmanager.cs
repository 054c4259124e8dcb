/*
 * Saves mission progress. After a 5-second delay, Update calls unlockcheck every frame. When the
 * current mission has no enemies left, the PlayerPrefs key "unlock" is raised to the next mission
 * number. LOCKMANAGERSCRIPT reads that key on the selection screen to open missions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class playarealockmanager : MonoBehaviour
{
    public static int unlock;
    int time1;
    // Use this for initialization
    void Start()
    {
        // WaitForSeconds runs on scaled time, and other screens set timeScale to 0. Time is
        // restarted here so the delay in endcheck can finish.
        Time.timeScale = 1;
        StartCoroutine(endcheck());
    }

    // Update is called once per frame
    void Update()
    {

        // Until endcheck sets time1 to 5, no check runs, so nothing is saved during the first five
        // seconds of a mission.
        if (time1 == 5)
        {


            unlockcheck();

        }
    }

    public void unlockcheck()
    {
        // Each branch only raises the stored value and never lowers it. Replaying mission 1 after
        // reaching 5 fails the < 2 test and writes nothing. Example: clearing mission 3 with 2
        // stored writes 4. On the next frame it reads 4, fails < 4, and writes nothing more.
        if (sceneManager.level == 1 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 2)
        {

            PlayerPrefs.SetInt("unlock", 2);

        }
        else if (sceneManager.level == 2 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 3)
        {
            PlayerPrefs.SetInt("unlock", 3);
        }

        else if (sceneManager.level == 3 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 4)
        {
            PlayerPrefs.SetInt("unlock", 4);
        }

        else if (sceneManager.level == 4 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 5)
        {
            PlayerPrefs.SetInt("unlock", 5);
        }

        else if (sceneManager.level == 5 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 6)
        {
            PlayerPrefs.SetInt("unlock", 6);
        }


        else if (sceneManager.level == 6 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 7)
        {
            PlayerPrefs.SetInt("unlock", 7);
        }


        else if (sceneManager.level == 7 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 8)
        {
            PlayerPrefs.SetInt("unlock", 8);
        }

        else if (sceneManager.level == 8 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 9)
        {
            PlayerPrefs.SetInt("unlock", 9);
        }

        else if (sceneManager.level == 9 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 10)
        {
            PlayerPrefs.SetInt("unlock", 10);
        }

        else if (sceneManager.level == 10 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 11)
        {
            PlayerPrefs.SetInt("unlock", 11);
        }
        else if (sceneManager.level == 11 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 12)
        {
            PlayerPrefs.SetInt("unlock", 12);
        }
        else if (sceneManager.level == 12 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 13)
        {
            PlayerPrefs.SetInt("unlock", 13);
        }

        else if (sceneManager.level == 13 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 14)
        {
            PlayerPrefs.SetInt("unlock", 14);
        }

        else if (sceneManager.level == 14 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 15)
        {
            // Mission 14 stores 15, the highest value written. Mission 15 has no branch, so
            // clearing it saves nothing.
            PlayerPrefs.SetInt("unlock", 15);
        }

    }

    IEnumerator endcheck()
    {
        yield return new WaitForSeconds(5);
        time1 = 5;
    }


    IEnumerator missionend()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.5f);
        }
    }

    
    public void soundcall()
    {
            
        

    }




}
