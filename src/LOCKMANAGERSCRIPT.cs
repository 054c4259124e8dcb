/*
 * Shows unlock progress on the mission selection screen. Start reads the integer saved under the
 * PlayerPrefs key "unlock" and calls the matching unlocklevelN. That method switches on button bN
 * and hides its lock overlay lockN. Each unlocklevelN first calls the one below it, so one call
 * opens every mission from 2 up to N. The saved value is written by playarealockmanager when a
 * mission is cleared.
 */
using UnityEngine;

/// <summary>
/// b1 and lock1 are never touched here, so mission 1's button and lock keep the state they have in
/// the scene.
/// </summary>
public class LOCKMANAGERSCRIPT : MonoBehaviour
{
    public GameObject b1;
    public GameObject b2;
    public GameObject b3;
    public GameObject b4;
    public GameObject b5;
    public GameObject b6;
    public GameObject b7;
    public GameObject b8;
    public GameObject b9;
    public GameObject b10;
    public GameObject b11;
    public GameObject b12;
    public GameObject b13;
    public GameObject b14;
    public GameObject b15;

    public GameObject lock1;
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject lock9;
    public GameObject lock10;
    public GameObject lock11;
    public GameObject lock12;
    public GameObject lock13;
    public GameObject lock14;
    public GameObject lock15;



    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 when the key has never been saved. A value of 0, 1 or anything above 15
        // matches no branch, so every lock stays as placed in the scene. Example: a stored 4 calls
        // unlocklevel4. That runs unlocklevel3 and unlocklevel2 first, enabling b2, b3 and b4 and
        // hiding their locks.
        if (PlayerPrefs.GetInt("unlock") == 2)
        {
            unlocklevel2();
        }
        else if (PlayerPrefs.GetInt("unlock") == 3)
        {
            unlocklevel3();
        }
        else if (PlayerPrefs.GetInt("unlock") == 4)
        {
            unlocklevel4();
        }
        else if (PlayerPrefs.GetInt("unlock") == 5)
        {
            unlocklevel5();
        }
        else if (PlayerPrefs.GetInt("unlock") == 6)
        {
            unlocklevel6();
        }
        else if (PlayerPrefs.GetInt("unlock") == 7)
        {
            unlocklevel7();
        }
        else if (PlayerPrefs.GetInt("unlock") == 8)
        {
            unlocklevel8();
        }
        else if (PlayerPrefs.GetInt("unlock") == 9)
        {
            unlocklevel9();
        }
        else if (PlayerPrefs.GetInt("unlock") == 10)
        {
            unlocklevel10();
        }
        else if (PlayerPrefs.GetInt("unlock") == 11)
        {
            unlocklevel11();
        }
        else if (PlayerPrefs.GetInt("unlock") == 12)
        {
            unlocklevel12();
        }
        else if (PlayerPrefs.GetInt("unlock") == 13)
        {
            unlocklevel13();
        }
        else if (PlayerPrefs.GetInt("unlock") == 14)
        {
            unlocklevel14();
        }
        else if (PlayerPrefs.GetInt("unlock") == 15)
        {
            unlocklevel15();
        }

      
    }

    // Update is called once per frame
    void Update()
    {
    }

    



    /// <summary>
    /// Base of the chain: it calls no other unlock method, so every higher call ends its recursion
    /// here.
    /// </summary>
    public void unlocklevel2()
    {
        b2.SetActive(true);
        lock2.SetActive(false);
    }
    public void unlocklevel3()
    {
        // Calling the level below first keeps the rule that unlocking mission N also unlocks every
        // mission under it.
        unlocklevel2();
        b3.SetActive(true);
        lock3.SetActive(false);
    }
    public void unlocklevel4()
    {
        unlocklevel3();
        b4.SetActive(true);
        lock4.SetActive(false);
    }
    public void unlocklevel5()
    {
        unlocklevel4();
        b5.SetActive(true);
        lock5.SetActive(false);
    }
    public void unlocklevel6()
    {
        unlocklevel5();
        b6.SetActive(true);
        lock6.SetActive(false);
    }
    public void unlocklevel7()
    {
        unlocklevel6();
        b7.SetActive(true);
        lock7.SetActive(false);
    }
    public void unlocklevel8()
    {
        unlocklevel7();
        b8.SetActive(true);
        lock8.SetActive(false);
    }
    public void unlocklevel9()
    {
        unlocklevel8();
        b9.SetActive(true);
        lock9.SetActive(false);
    }
    public void unlocklevel10()
    {
        unlocklevel9();
        b10.SetActive(true);
        lock10.SetActive(false);
    }
    public void unlocklevel11()
    {
        unlocklevel10();
        b11.SetActive(true);
        lock11.SetActive(false);
    }
    public void unlocklevel12()
    {
        unlocklevel11();
        b12.SetActive(true);
        lock12.SetActive(false);
    }
    public void unlocklevel13()
    {
        unlocklevel12();
        b13.SetActive(true);
        lock13.SetActive(false);
    }
    public void unlocklevel14()
    {
        unlocklevel13();
        b14.SetActive(true);
        lock14.SetActive(false);
    }
    public void unlocklevel15()
    {
        // This call chains down through unlocklevel14 to unlocklevel2, so all fourteen methods
        // from 2 to 15 run.
        unlocklevel14();
        b15.SetActive(true);
        lock15.SetActive(false);
    }
}
