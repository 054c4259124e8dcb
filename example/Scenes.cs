// The editor's part: builds each scene that the code names, wired as the scripts expect. Every
// public field that a script reads is set, art is a blank object, and objects start in the state
// that the scripts rely on.
using EVP;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of a scene when Engine.Load calls Build through Engine.build, right after the
/// old objects are cleared. Make creates each object and sets it on or off, Set fills a script's
/// named public field, and Buttons and Truck supply groups that several scenes share. Creation
/// order matters, since each frame gives scripts Start and Update in the order their objects were
/// made.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Names must match exactly, so "NewDemo" builds the scene but "newdemo" is left empty.
    /// </summary>
    public static void Build(string name)
    {
        if (name == "mainmenu")
        {
            MainMenu();
        }
        else if (name == "selection_scene")
        {
            Selection();
        }
        else if (name == "NewDemo")
        {
            NewDemo();
        }
        else
        {
            // An unknown name still counts as loaded: Engine.scene takes it and Frame(0) runs with
            // no objects.
            Debug.Log("No file describes scene " + name + ", so it is loaded empty");
        }
    }

    static void MainMenu()
    {
        Buttons();
        Truck().AddComponent<redtruck>();
        var music = Make("music").AddComponent<musicmanager>();
        music.musics = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            music.musics[i] = Make("track" + i, music.gameObject, false);
        }
        Make("quit").AddComponent<quitscript>();
        Make("volume").AddComponent<resumevolume>();
    }

    static void Selection()
    {
        Buttons();
        var missions = Make("missions").AddComponent<LOCKMANAGERSCRIPT>();
        // Missions 1 to 15: only b1 starts on and only lock1 starts off, so with nothing saved
        // just the first mission is open.
        for (int i = 1; i <= 15; i++)
        {
            Set(missions, "b" + i, Make("b" + i, missions.gameObject, i == 1));
            Set(missions, "lock" + i, Make("lock" + i, missions.gameObject, i != 1));
        }
        Make("volume").AddComponent<resumevolume>();
    }

    static void NewDemo()
    {
        var truck = Truck();
        truck.tag = "Player";
        truck.AddComponent<Rigidbody>();
        // With a Collider the truck can take part in Engine.Touch, which skips any pair unless
        // both objects have one.
        truck.AddComponent<Collider>();
        truck.AddComponent<RCCCarControllerV2>();
        var cargo = truck.AddComponent<manageload>();
        cargo.uperbox = Make("uperbox", truck);
        cargo.uperbarel = Make("uperbarel", truck);
        truck.AddComponent<gameover>();

        var missions = Make("missions").AddComponent<managelevel>();
        missions.player = truck;
        for (int i = 1; i <= 15; i++)
        {
            var root = Make("L" + i, missions.gameObject, false);
            Make("enemy", root).AddComponent<enemycount>();
            Set(missions, "L" + i, root);
        }
        for (int i = 1; i <= 10; i++)
        {
            var marker = Make("ref" + i, missions.gameObject);
            // Marker i sits at (100 + 10i, 9, 200 - 10i), facing 30i degrees, so ref3 is at (130,
            // 9, 170) facing 90; there are ten markers for fifteen missions.
            marker.transform.position = new Vector3(100 + 10 * i, 9, 200 - 10 * i);
            marker.transform.rotation = Quaternion.Euler(0, 30 * i, 0);
            Set(missions, "ref" + i, marker);
        }

        var end = Make("levelnd").AddComponent<levelndscript>();
        end.message = new AudioClip("mission complete message");
        end.audioS = end.gameObject.AddComponent<AudioSource>();
        end.ROOTUI = Make("ROOTUI");
        end.enemyleft = Make("Enemy", end.ROOTUI).AddComponent<Text>();
        // A panel made off and with no parent stays hidden from GameObject.Find until something
        // turns it on.
        end.levelcomplete = Make("levelcomplete", null, false);
        end.MINIMAP = Make("MINIMAP");
        end.MINIMAP.AddComponent<hidemap>();
        // The map tag lets FindGameObjectWithTag reach this child, but only while both it and
        // MINIMAP are active.
        Make("minimap", end.MINIMAP).tag = "map";
        end.CANVASmaterial = Make("CANVASmaterial");
        Make("progress").AddComponent<playarealockmanager>();
        // Both panels stay active but start at scale zero; the tests read their scale to see
        // whether they were shown.
        Make("over").transform.localScale = new Vector3(0, 0, 0);
        Make("complete").transform.localScale = new Vector3(0, 0, 0);
        Make("pause").AddComponent<PauseScript>().pausemenu = Make("pausemenu", null, false);
        Buttons();

        var voice = Make("voice");
        voice.AddComponent<AudioSource>();
        voice.AddComponent<playaudio>().message = new AudioClip("voice message");
        var walker = Make("walker");
        walker.AddComponent<Animation>();
        walker.AddComponent<playanimation>();

        var bay = Make("bay");
        bay.AddComponent<Collider>();
        var loading = bay.AddComponent<loadbox>();
        loading.load = Make("load", null, false);
        loading.load.AddComponent<boxload>().loadtodisable = cargo.uperbox;
        loading.fade = Make("fade", null, false);
        var goal = Make("goal");
        goal.AddComponent<Collider>();
        goal.AddComponent<levelcomplete>();
        Make("road").AddComponent<Collider>();
        Make("Terrain").AddComponent<Collider>();
        Make("volume").AddComponent<resumevolume>();
    }

    /// <summary>
    /// The buttons' sceneManager, with its loading and setting panels off.
    /// </summary>
    static void Buttons()
    {
        var buttons = Make("buttons").AddComponent<sceneManager>();
        buttons.loading = Make("loading", null, false);
        buttons.setting = Make("setting", null, false);
    }

    static GameObject Truck()
    {
        var truck = Make("truck");
        var models = truck.AddComponent<changetruck>();
        models.red = Make("red", truck);
        models.blue = Make("blue", truck);
        models.pak = Make("pak", truck);
        return truck;
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.objects, so Make belongs inside a
    /// build, after Load has cleared the list. activeSelf is set directly, so no routine is
    /// stopped, as SetActive would do.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var made = new GameObject(name, parent);
        made.activeSelf = active;
        return made;
    }

    /// <summary>
    /// Sets a script's public field by name, as the editor's inspector does.
    /// </summary>
    static void Set(MonoBehaviour script, string field, GameObject value)
    {
        // GetField finds only public fields and gives null for a name the script lacks, and
        // SetValue then throws, so "b" + i must spell the field exactly.
        script.GetType().GetField(field).SetValue(script, value);
    }
}
