/*
 * Tests each job of the scripts inside the scenes that Scenes builds, moving time with
 * Engine.Frame and Program.Wait. Each test then checks objects, static fields, PlayerPrefs and the
 * printed log. The constructor resets the engine and the scripts' statics and points Console at a
 * StringWriter, so each test reads only its own lines. Tests run one at a time because all this
 * state, Console's writer included, belongs to the whole process.
 */
using System;
using System.IO;
using System.Linq;
using EVP;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, in the scenes of the example program, run by the engine stand-in's frames. The
/// engine's and the scripts' statics are shared, so each test starts from a new engine.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Debug.Log and the ad calls write through Console, so once the constructor swaps this writer
    /// in, every line the test prints collects here.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        Engine.Reset();
        Engine.build = Scenes.Build;
        // Engine.Reset does not touch these script statics, so without resetting them here one
        // test's level, mute setting, enemy total or truck choice would carry into the next.
        sceneManager.level = 0;
        sceneManager.mute = false;
        levelndscript.totalenemy = 0;
        changetruck.trucknum = 0;
        Console.SetOut(output);
    }

    /// <summary>
    /// Returns the first component of that type in creation order, including ones on inactive
    /// objects, unlike GameObject.Find. First throws when no object has one, which fails the test.
    /// </summary>
    static T Get<T>() where T : Component
    {
        return Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    /// <summary>
    /// Each expected line is matched by prefix against the first printed line that starts with it,
    /// and a missing line gives -1 and fails. The indexes must rise, so lines found at 2, 5 and 9
    /// pass, and lines found at 5, 2 and 9 fail.
    /// </summary>
    void SaysInOrder(params string[] lines)
    {
        var said = output.ToString().Split(Environment.NewLine);
        var at = lines.Select(l => Array.FindIndex(said, s => s.StartsWith(l))).ToArray();
        Assert.DoesNotContain(-1, at);
        Assert.Equal(at.OrderBy(i => i), at);
    }

    [Fact]
    public void MissionButtonLoadsNewDemoAtItsMarker()
    {
        Engine.Load("selection_scene");
        var buttons = Get<sceneManager>();
        buttons.mission3();
        Assert.True(buttons.loading.activeSelf);
        // mission3 turns the loading panel on at once, but the scene switches only at the end of
        // this frame, when Engine.Frame sees the pending name.
        Engine.Frame(0.05f);
        var missions = Get<managelevel>();
        Assert.Equal(("NewDemo", 3), (Engine.scene, sceneManager.level));
        Assert.True(missions.L3.activeSelf);
        Assert.False(missions.L2.activeSelf);
        Assert.Equal(missions.ref3.transform.position, missions.player.transform.position);
        Assert.Equal(missions.ref3.transform.rotation, missions.player.transform.rotation);
    }

    [Fact]
    public void LateMissionsStartAtFixedPlaceAndLevelZeroChangesNothing()
    {
        sceneManager.level = 12;
        Engine.Load("NewDemo");
        var missions = Get<managelevel>();
        Assert.True(missions.L12.activeSelf);
        // Missions past the ten markers are expected at this fixed place and heading instead.
        Assert.Equal(new Vector3(336.2718f, 9.420263f, 155.7524f), missions.player.transform.position);
        Assert.Equal(new Vector3(0, 346, 0), missions.player.transform.rotation.eulerAngles);

        sceneManager.level = 0;
        // totalenemy is static, so it is cleared again before the second load to show that level 0
        // adds nothing.
        levelndscript.totalenemy = 0;
        Engine.Load("NewDemo");
        missions = Get<managelevel>();
        Assert.Equal(new Vector3(), missions.player.transform.position);
        Assert.Equal(0, levelndscript.totalenemy);
    }

    [Fact]
    public void MenuButtonsNavigateAndClearTheEnemyTotal()
    {
        sceneManager.level = 2;
        Engine.Load("NewDemo");
        Assert.Equal(1, levelndscript.totalenemy);
        Get<sceneManager>().playagain();
        Engine.Frame(0.05f);
        Assert.Equal(("NewDemo", 2, 1), (Engine.scene, sceneManager.level, levelndscript.totalenemy));
        Assert.True(Get<managelevel>().L2.activeSelf);

        Get<sceneManager>().sceneselection();
        Engine.Frame(0.05f);
        Assert.Equal(("selection_scene", 0), (Engine.scene, levelndscript.totalenemy));
        Get<sceneManager>().Gotomainmenu();
        Engine.Frame(0.05f);
        Assert.Equal("mainmenu", Engine.scene);
    }

    [Fact]
    public void SoundOffStaysOffAcrossScenesUntilSoundOn()
    {
        Engine.Load("mainmenu");
        Get<sceneManager>().soundoff();
        Engine.Load("selection_scene");
        // Engine.Load runs a first frame at once, so the new scene's Start calls have already run
        // when these values are read.
        Assert.Equal((0f, true), (AudioListener.volume, sceneManager.mute));

        Get<sceneManager>().soundon();
        Assert.Equal((1f, false), (AudioListener.volume, sceneManager.mute));
        AudioListener.volume = 0;
        Engine.Load("mainmenu");
        // The volume is lowered by hand, and loading a scene is expected to bring it back to 1
        // while mute is false.
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void SettingsPanelOpensAndCloses()
    {
        Engine.Load("mainmenu");
        var buttons = Get<sceneManager>();
        buttons.settings();
        Assert.True(buttons.setting.activeSelf);
        buttons.backsettings();
        Assert.False(buttons.setting.activeSelf);
    }

    [Fact]
    public void StoreLinksOpenTheirAddresses()
    {
        Engine.Load("mainmenu");
        Get<sceneManager>().moreapps();
        Assert.Equal("https://store.example/apps/developer?id=SampleGameStudio", Application.url);
        Get<sceneManager>().rateus();
        Assert.Equal("https://store.example/apps/details?id=com.sample.studio.truckgame", Application.url);
    }

    [Fact]
    public void QuitButtonAndEscapeQuit()
    {
        Engine.Load("mainmenu");
        Get<sceneManager>().Quitapp();
        Assert.True(Application.quit);

        Application.quit = false;
        // With no key pressed, a frame leaves quit off. Press holds Escape for the next frame
        // only, since Frame clears the keys at its end.
        Engine.Frame(0.05f);
        Assert.False(Application.quit);
        Engine.Press(KeyCode.Escape);
        Engine.Frame(0.05f);
        Assert.True(Application.quit);
    }

    [Fact]
    public void SavedUnlockOpensMissionsUpToIt()
    {
        Engine.Load("selection_scene");
        var missions = Get<LOCKMANAGERSCRIPT>();
        Assert.False(missions.b2.activeSelf);
        Assert.True(missions.lock2.activeSelf);

        // The unset key read 0 above. A saved 4 is expected to open missions 2 to 4 and show the
        // lock on mission 5.
        PlayerPrefs.SetInt("unlock", 4);
        Engine.Load("selection_scene");
        missions = Get<LOCKMANAGERSCRIPT>();
        Assert.All(new[] { missions.b2, missions.b3, missions.b4, missions.lock5 }, b => Assert.True(b.activeSelf));
        Assert.All(new[] { missions.lock2, missions.lock3, missions.lock4, missions.b5 }, b => Assert.False(b.activeSelf));
    }

    [Fact]
    public void ProgressIsSavedOnlyAfterFiveSecondsWithNoEnemies()
    {
        sceneManager.level = 3;
        Engine.Load("NewDemo");
        Program.Wait(6);
        Assert.Equal(0, PlayerPrefs.GetInt("unlock"));

        Engine.Load("NewDemo");
        levelndscript.totalenemy = 0;
        Program.Wait(4.5f);
        Assert.Equal(0, PlayerPrefs.GetInt("unlock"));
        // Wait steps in frames of 0.05 s, so 4.5 s is about 90 frames. One more second passes the
        // five-second mark and saves 4, one above level 3.
        Program.Wait(1);
        Assert.Equal(4, PlayerPrefs.GetInt("unlock"));

        PlayerPrefs.SetInt("unlock", 9);
        Engine.Frame(0.05f);
        Assert.Equal(9, PlayerPrefs.GetInt("unlock"));
    }

    [Fact]
    public void ClearedMissionEndsFiveSecondsAfterTheCheck()
    {
        sceneManager.level = 1;
        Engine.Load("NewDemo");
        var end = Get<levelndscript>();
        Assert.Equal("Enemy 1", end.enemyleft.text);
        levelndscript.totalenemy = 0;
        // After six seconds the canvas and map are off, but the complete panel is still hidden; it
        // is expected five seconds later.
        Program.Wait(6);
        Assert.False(end.CANVASmaterial.activeSelf);
        Assert.False(end.MINIMAP.activeSelf);
        Assert.False(end.levelcomplete.activeSelf);
        Program.Wait(5);
        Assert.Single(end.audioS.played);
        Assert.True(end.levelcomplete.activeSelf);
        Assert.False(end.ROOTUI.activeSelf);
        // With time scale 0, Engine.Frame stops advancing the clock, so a routine still waiting on
        // WaitForSeconds won't resume however many frames run.
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void PlayerAtTheGoalGetsTheCompletePanel()
    {
        sceneManager.level = 1;
        Engine.Load("NewDemo");
        var goal = GameObject.Find("goal");
        // goal and road both have colliders, so this touch is delivered, but the road is expected
        // not to count.
        Engine.Touch(goal, GameObject.Find("road"));
        Assert.Equal(1, levelndscript.totalenemy);

        Engine.Touch(goal, GameObject.Find("truck"));
        Assert.Equal((0, 0f), (levelndscript.totalenemy, AudioListener.volume));
        Program.Wait(2.1f);
        // No ad ever reports ready here, so each fallback runs and prints in turn; SaysInOrder
        // checks that they print in this order.
        SaysInOrder("Advertisement.IsReady", "AppLovin.IsPreloadedInterstitialVideo", "Admob.showInterstitial");
        Assert.Equal(new Vector3(1, 1, 1), GameObject.Find("complete").transform.localScale);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TruckOnTheRoadIsGameOver()
    {
        Engine.Load("NewDemo");
        var truck = GameObject.Find("truck");
        Engine.Touch(truck, GameObject.Find("bay"));
        Assert.Equal(new Vector3(), GameObject.Find("over").transform.localScale);

        // Only the road is expected to end the game; the bay touch above left the panel at scale
        // zero.
        Engine.Touch(truck, GameObject.Find("road"));
        SaysInOrder("HZInterstitialAd.isAvailable", "Advertisement.IsReady", "AppLovin.ShowInterstitial");
        Assert.Equal(new Vector3(1, 1, 1), GameObject.Find("over").transform.localScale);
        Assert.Equal((0f, 0f), (AudioListener.volume, Time.timeScale));
    }

    [Fact]
    public void PauseStopsTimeAndSoundUntilPressedAgain()
    {
        Engine.Load("NewDemo");
        var pause = Get<PauseScript>();
        pause.pause();
        Assert.True(pause.pausemenu.activeSelf);
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        pause.pause();
        Assert.False(pause.pausemenu.activeSelf);
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void TruckChoiceWrapsAndShowsOneModel()
    {
        Engine.Load("NewDemo");
        Get<changetruck>().changetruck2();
        Assert.Equal(3, changetruck.trucknum);
        Engine.Load("mainmenu");
        var models = Get<changetruck>();
        Assert.Equal(1, changetruck.trucknum);
        models.changetruck2();
        Engine.Frame(0.05f);
        Assert.Equal(new[] { false, false, true }, new[] { models.red, models.blue, models.pak }.Select(m => m.activeSelf));
        models.changetruck1();
        models.changetruck1();
        Engine.Frame(0.05f);
        Assert.Equal(new[] { false, true, false }, new[] { models.red, models.blue, models.pak }.Select(m => m.activeSelf));
    }

    [Fact]
    public void LoadingBayHoldsTheTruckWhileTheCargoAppears()
    {
        Engine.Load("NewDemo");
        var truck = GameObject.Find("truck");
        var bay = Get<loadbox>();
        Assert.False(truck.GetComponent<manageload>().uperbox.activeSelf);
        Engine.Touch(bay.gameObject, truck);
        Assert.True(bay.fade.activeSelf);
        // 1.6 s is 32 frames, past the point where the truck is held and the cargo shown; 3 s more
        // is expected to release it again.
        Program.Wait(1.6f);
        Assert.True(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.False(truck.GetComponent<RCCCarControllerV2>().enabled);
        Assert.True(truck.GetComponent<manageload>().uperbox.activeSelf);
        Program.Wait(3);
        Assert.False(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.True(truck.GetComponent<RCCCarControllerV2>().enabled);
        Assert.False(bay.fade.activeSelf);
        Assert.False(bay.gameObject.activeSelf);
    }

    [Fact]
    public void MinimapHidesThenToggles()
    {
        Engine.Load("NewDemo");
        // The map is looked up before the wait because FindGameObjectWithTag skips inactive
        // objects, and the map is expected to be off afterwards.
        var map = GameObject.FindGameObjectWithTag("map");
        Program.Wait(1.6f);
        Assert.False(map.activeSelf);
        Get<hidemap>().hidemap1();
        Assert.True(map.activeSelf);
        Get<hidemap>().hidemap1();
        Assert.False(map.activeSelf);
    }

    [Fact]
    public void MusicPlaysOneTrackAndWraps()
    {
        Engine.Load("mainmenu");
        var music = Get<musicmanager>();
        Assert.InRange(music.trackNo, 1, 6);
        // Eight steps over seven tracks pass the last index at least once, so the wrap back is
        // covered.
        for (int step = 0; step < 8; step++)
        {
            Assert.Equal(new[] { music.trackNo }, Enumerable.Range(0, 7).Where(i => music.musics[i].activeSelf));
            music.changeTrack();
        }
    }

    [Fact]
    public void VoiceMessagePlaysAfterOneAndAHalfSeconds()
    {
        Engine.Load("NewDemo");
        var voice = Get<playaudio>().GetComponent<AudioSource>();
        Program.Wait(1.4f);
        Assert.Empty(voice.played);
        Program.Wait(0.2f);
        Assert.Equal("voice message", voice.played.Single().name);
    }

    [Fact]
    public void WalkerPlaysItsWalk()
    {
        Engine.Load("NewDemo");
        Assert.Equal("maleWalk", Get<playanimation>().GetComponent<Animation>().playing);
    }

    [Fact]
    public void LoadingScreenMovesOnToPlayarea2()
    {
        // Scenes knows no loading scene, so this load prints a line and stays empty. The loader is
        // added after Load's Frame(0), so it gets Start on the next frame, and the switch is
        // expected within that frame.
        Engine.Load("loading");
        new GameObject("loader").AddComponent<loadscreeen>();
        Engine.Frame(0.05f);
        Assert.Equal("playarea 2", Engine.scene);
    }
}
