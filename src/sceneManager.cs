/*
 * Button handlers for the menus and end screens. Each missionN shows the loading object, loads the
 * "NewDemo" scene and records N in the static level, which managelevel and playarealockmanager
 * read after the load. The other handlers switch scenes, turn sound on or off through
 * AudioListener and the static mute flag, open store pages, or quit.
 */
using UnityEngine;

public class sceneManager : MonoBehaviour
{
    public GameObject loading;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void mission1()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        // level is static, so it keeps its value across the scene change. managelevel.Start uses
        // it to choose which mission to set up.
        level = 1;
    }

    public void mission2()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 2;
    }

    public void mission3()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 3;
    }

    public void mission4()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 4;
    }

    public void mission5()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 5;
    }

    public void mission6()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 6;
    }

    public void mission7()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 7;
    }

    public void mission8()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 8;
    }

    public void mission9()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 9;
    }

    public void mission10()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 10;
    }

    public void mission11()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 11;
    }

    public void mission12()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 12;
    }

    public void mission13()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 13;
    }

    public void mission14()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 14;
    }
    public void mission15()
    {
        loading.SetActive(true);
        Application.LoadLevel("NewDemo");
        level = 15;
    }


    public void sceneselection()
    {
        // enemycount adds to this static total from each enemy's start. It is zeroed before
        // leaving so this run's count does not add to the next one.
        levelndscript.totalenemy = 0;
        Application.LoadLevel("selection_scene");
    }

    public void Gotomainmenu()
    {


        Application.LoadLevel("mainmenu");
    }

   

    public void playagain()
    {
        levelndscript.totalenemy = 0;
        // level is left unchanged, so managelevel sets up the same mission again after the reload.
        Application.LoadLevel("NewDemo");
    }
    public void soundon()
    {
        AudioListener.volume = 1;
        // mute is static and outlives scene loads. resumevolume sets the volume back to 1 on scene
        // start only while mute is false.
        mute = false;
    }

    public void soundoff()
    {
        AudioListener.volume = 0;
        mute = true;
    }
    public GameObject setting;
    /// <summary>
    /// Stays 0 until a mission button runs, and managelevel matches no mission for 0.
    /// </summary>
    public static int level;
    public static bool mute;
    public void settings()
    {
        setting.SetActive(true);
    }

    public void backsettings()
    {
        setting.SetActive(false);
    }

    public void moreapps()
    {
        Application.OpenURL("https://store.example/apps/developer?id=SampleGameStudio");

    }

    public void rateus()
    {
        Application.OpenURL("https://store.example/apps/details?id=com.sample.studio.truckgame");
    }
    public void Quitapp()
    {

        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit();

    }








}
