/*
 * Drives whole levels through the game's scripts: each test reaches a level from MainMenu with
 * PlayLevel, then calls GameManager and other singleton methods directly or fakes physics contacts
 * with Contact, advancing the frame loop with Run to cross timed steps. Level and Car reread
 * GameManager.instance and DeadTrigger.instance on every use, so after a reload they refer to the
 * newly loaded scene's objects. Timings are checked by bracketing: a state must still hold after
 * one Run and have changed after a short further one, which pins the game's delay between the two
 * totals.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    static GameManager Level => GameManager.instance;
    static DeadTrigger Car => DeadTrigger.instance;

    [Fact]
    public void J12_level_start_activates_the_selected_car_and_sets_the_level_up()
    {
        // Music off is stored before the level loads, so the level's music volume is expected at 0
        // from the start.
        PlayerPrefs.SetString("music", "off");
        var car = PlayLevel(2, car: 2);
        Assert.Equal("PlayerCar2", car.name);
        Assert.False(Level.PlayerCar1.activeSelf || Level.PlayerCar3.activeSelf);
        Assert.True(GameObject.Find("forparticles").GetComponent<forparticles>().enabled);
        Assert.Equal(0, Level.musicContainer1.GetComponent<AudioSource>().volume);
        Assert.True(Level.soundsContainer.activeSelf);
        // The camera is parented to the chosen car, and the ramp counter starts at 1 on a fresh
        // level.
        Assert.Same(car.transform, Car.Cemara.transform.parent);
        Assert.Equal(1, DeadTrigger.rampcount);
        Assert.Same(car, GroundTrigger1.instance.Player);
        Assert.False(Hurdle_Generator.instance.RampImage.GetComponent<Button>().enabled);
        var startCars = Hurdle_Generator.instance.StartCars;
        // The first start car sits at an exact x, compared as a float without tolerance; the third
        // is only checked to lie in a z band.
        Assert.Equal(-76.4f, startCars[0].transform.position.x);
        Assert.InRange(startCars[2].transform.position.z, 130, 150);

        // The messages go straight to the trigger's own object, so isGrounded follows the car
        // collider's enter and exit.
        GroundTrigger2.instance.gameObject.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        Assert.True(GroundTrigger2.instance.isGrounded);
        GroundTrigger2.instance.gameObject.SendMessage("OnTriggerExit", car.GetComponent<Collider>());
        Assert.False(GroundTrigger2.instance.isGrounded);
    }

    [Fact]
    public void J13_ramp_button_places_a_ramp_that_counts_and_goes_away()
    {
        var car = PlayLevel(1);
        // The text shows rampcount over the level 1 limit of 3.
        Level.OnRampButtonClick();
        Assert.Equal("1/3", Car.ramptext.text);
        var ramp = GameObject.Find("Ramp(Clone)");
        // The ramp appears 8 units ahead on z of the car's position, compared exactly as Vector3
        // values.
        Assert.Equal(car.transform.position + new Vector3(0, 0, 8), ramp.transform.position);
        // Driving over the ramp raises rampcount from 1 to 2.
        Contact(car, "OnTriggerEnter", "Ramp(Clone)");
        Assert.Equal(2, DeadTrigger.rampcount);
        // The ramp must still exist 4.9 s after the click and be gone by 5.1 s.
        Run(4.9f);
        Assert.Equal(1, Count("Ramp(Clone)"));
        Run(0.2f);
        Assert.Equal(0, Count("Ramp(Clone)"));

        Run(1);
        // Five A presses 0.1 s apart must leave a single ramp.
        for (int i = 0; i < 5; i++)
        {
            Engine.Press(KeyCode.A);
            Run(0.1f);
        }
        Assert.Equal(1, Count("Ramp(Clone)"));
    }

    /// <summary>
    /// Levels 11 to 20 repeat the limits of levels 1 to 10. Trace for level 1, limit 3: the first
    /// click shows 1/3, the loop's two contacts raise rampcount to 3, so the second click shows 3/3
    /// with two ramps out; one more contact makes 4 and the third click is refused with the toast.
    /// </summary>
    [Theory]
    [InlineData(1, 3)] [InlineData(2, 5)] [InlineData(3, 6)] [InlineData(4, 7)] [InlineData(5, 8)]
    [InlineData(6, 9)] [InlineData(7, 10)] [InlineData(8, 11)] [InlineData(9, 12)] [InlineData(10, 13)]
    [InlineData(11, 3)] [InlineData(12, 5)] [InlineData(13, 6)] [InlineData(14, 7)] [InlineData(15, 8)]
    [InlineData(16, 9)] [InlineData(17, 10)] [InlineData(18, 11)] [InlineData(19, 12)] [InlineData(20, 13)]
    public void Ramps_stop_past_the_level_limit_with_a_toast(int level, int limit)
    {
        var car = PlayLevel(level);
        Level.OnRampButtonClick();
        for (int i = 1; i < limit; i++) Contact(car, "OnTriggerEnter", "Ramp(Clone)");
        Level.OnRampButtonClick();
        Assert.Equal(limit + "/" + limit, Car.ramptext.text);
        Assert.Equal(2, Count("Ramp(Clone)"));
        Assert.DoesNotContain("Ramp Limit Over", Said);

        Contact(car, "OnTriggerEnter", "Ramp(Clone)");
        Level.OnRampButtonClick();
        Assert.Equal(2, Count("Ramp(Clone)"));
        Assert.Contains("[toast] Ramp Limit Over", Said);
    }

    [Fact]
    public void Ramp_is_refused_while_the_wheel_is_off_the_ground()
    {
        PlayLevel(1);
        // With no ground under the wheel, and then with the Finish collider as ground, neither
        // click may place a ramp.
        ramp.instance.fl.ground = null;
        Level.OnRampButtonClick();
        ramp.instance.fl.ground = GameObject.Find("Finish").GetComponent<Collider>();
        Level.OnRampButtonClick();
        Assert.Equal(0, Count("Ramp(Clone)"));
    }

    [Theory]
    [InlineData("video", false)]
    [InlineData("novideo", true)]
    [InlineData("respawncross", true)]
    [InlineData("no answer", true)]
    public void J14_hurdle_offers_a_video_and_fails_the_level_without_it(string answer, bool fails)
    {
        // After a hurdle hit the video offer must last beyond 4.8 s; by 5.2 s it is gone and the
        // level has failed unless the video was watched. No answer fails by timing out;
        // respawncross fails without the levelfailed ad and without the freeze that comes 3 s
        // later on the other failing paths.
        var car = PlayLevel(1);
        Contact(car, "OnCollisionEnter", "HurdleBody");
        Assert.True(Level.watchvideo.activeSelf);
        Assert.False(Level.gameplay.activeSelf);
        Run(4.8f);
        Assert.False(Car.levelfailed.activeSelf);
        if (answer == "video")
        {
            // Watching goes through the rewarded Unity ad, then VideoAds removes the Hurdle object
            // and brings gameplay back.
            Level.ShowRewardGame();
            Assert.Contains("showRewardedUnity", Ads.Calls);
            Level.VideoAds();
            // Find gives null once the hurdle is gone, and the implicit bool conversion turns null
            // into false.
            Assert.False(GameObject.Find("Hurdle"));
            Assert.True(Level.gameplay.activeSelf);
        }
        else if (answer == "novideo") Car.novideo();
        else if (answer == "respawncross") Level.respawncross();
        Run(0.4f);
        Assert.False(Level.watchvideo.activeSelf);
        Assert.Equal(fails, Car.levelfailed.activeSelf);
        Assert.Equal(fails && answer != "respawncross", Ads.Calls.Contains("levelfailed"));
        Run(3);
        Assert.Equal(fails && answer != "respawncross" ? 0 : 1, Time.timeScale);
    }

    [Fact]
    public void J15_fall_slows_time_fails_and_freezes()
    {
        // A fall onto Gameover slows time to 0.3 at once; it must still be 0.3 after 9.8 s and 0
        // by 10.2 s.
        var car = PlayLevel(3);
        Contact(car, "OnCollisionEnter", "Gameover");
        Assert.Equal(0.3f, Time.timeScale);
        Assert.True(Car.levelfailed.activeSelf);
        Assert.False(Level.gameplay.activeSelf);
        Run(9.8f);
        Assert.Equal(0.3f, Time.timeScale);
        Run(0.4f);
        Assert.Equal(0, Time.timeScale);
    }

    /// <summary>
    /// For level 4, UnlockLevel2 to UnlockLevel5 hold 2 to 5 while UnlockLevel6 and UnlockLevel12
    /// stay absent; for level 13, UnlockLevel12 to UnlockLevel14 hold 12 to 14 while UnlockLevel15
    /// and UnlockLevel2 stay absent. So finishing unlocks from the mode's first level up to the
    /// next one, and nothing past it or in the other mode.
    /// </summary>
    [Theory]
    [InlineData(4, 2, "Survival")]
    [InlineData(13, 12, "Stunt")]
    public void J16_finish_pays_unlocks_its_mode_and_next_reopens_it(int level, int first, string mode)
    {
        var car = PlayLevel(level);
        // Leaving the Finish trigger completes the level.
        Contact(car, "OnTriggerExit", "Finish");
        Assert.True(Car.levelComplete.activeSelf);
        Assert.False(Level.gameplay.activeSelf);
        Assert.Equal(0.4f, Time.timeScale);
        // With no cash stored before, the balance equals the payout of 500.
        Assert.Equal(500, PlayerPrefs.GetInt("TOTAL_CASH"));
        Assert.Contains("Levelcomplete", Ads.Calls);
        for (int n = first; n <= level + 1; n++) Assert.Equal(n, PlayerPrefs.GetInt("UnlockLevel" + n));
        Assert.False(PlayerPrefs.HasKey("UnlockLevel" + (level + 2)));
        Assert.False(PlayerPrefs.HasKey("UnlockLevel" + (first == 2 ? 12 : 2)));
        Assert.Equal(1, PlayerPrefs.GetInt(mode));
        // The 0.4 slow motion ends in a freeze by 7.6 s.
        Run(7.6f);
        Assert.Equal(0, Time.timeScale);

        Level.NextLevelButton();
        Run(0.2f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        var store = StoreManager.instance;
        Assert.Equal(mode == "Stunt", store.stuntlevelselevtion.activeSelf);
        Assert.Equal(mode == "Survival", store.levelselection.activeSelf);
        // Level now resolves to the MainMenu's GameManager, whose Interect buttons are indexed by
        // level number, so the next level's button is the one checked.
        Assert.True(Level.Interect[level + 1].interactable);
        // The mode flag is cleared once its panel has been reopened.
        Assert.Equal(0, PlayerPrefs.GetInt(mode));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void No_complete_screen_once_the_level_failed()
    {
        // A level already failed through Gameover cannot complete: no panel, no cash, and no
        // unlock key or mode flag.
        var car = PlayLevel(1);
        Contact(car, "OnCollisionEnter", "Gameover");
        Contact(car, "OnTriggerExit", "Finish");
        Assert.False(Car.levelComplete.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_CASH"));
        Assert.False(PlayerPrefs.HasKey("UnlockLevel2") || PlayerPrefs.HasKey("Survival"));
    }

    [Fact]
    public void Level_ads_are_skipped_once_removed()
    {
        // With removeads set, pause, resume, finish, restart and fail must make none of the listed
        // ad calls.
        PlayerPrefs.SetInt("removeads", 1);
        var car = PlayLevel(5);
        Level.Pause();
        Level.Resume();
        Contact(car, "OnTriggerExit", "Finish");
        Level.Restart();
        Run(0.3f);
        // Restart reloads the level, so the car is fetched again from the new GameManager.
        Contact(GameManager.instance.player, "OnCollisionEnter", "Gameover");
        Assert.True(Car.levelfailed.activeSelf);
        Assert.DoesNotContain(Ads.Calls, c => new[] { "showBanner", "Levelpaused", "Levelcomplete", "levelfailed" }.Contains(c));
    }

    [Fact]
    public void J17_pause_resume_restart_and_navigation()
    {
        PlayLevel(2);
        // The first GameManager is kept to show that Restart loads a new one.
        var first = Level;
        Level.Pause();
        Assert.True(Level.gamepause.activeSelf);
        Assert.False(Level.gameplay.activeSelf || Level.Timer.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // The last two ad calls must be showBanner then Levelpaused, in that order.
        Assert.Equal(new[] { "showBanner", "Levelpaused" }, Ads.Calls.Skip(Ads.Calls.Count - 2));
        Level.Resume();
        Assert.True(Level.gameplay.activeSelf && Level.Timer.activeSelf && Level.IHL[0].activeSelf);
        Assert.False(Level.gamepause.activeSelf);
        Assert.Equal(1, Time.timeScale);
        // Resume hides the banner that Pause showed.
        Assert.False(Ads.BannerShown);

        Level.Pause();
        Level.Restart();
        // Restart sets timeScale from the pause's 0 back to 1 before the reload finishes.
        Assert.Equal(1, Time.timeScale);
        Run(0.3f);
        Assert.Equal("Level 2", Application.loadedLevelName);
        Assert.NotSame(first, Level);
        Car.reloadlevel();
        Run(0.3f);
        Assert.Equal("Level 2", Application.loadedLevelName);
        Level.Playy();
        Run(0.1f);
        Assert.Equal("Splash", Application.loadedLevelName);
        // 4.3 s outlasts the splash, which in J7 loads its level between 4.0 and 4.2 s, so Home
        // runs on the reloaded level's GameManager.
        Run(4.3f);
        Level.Home();
        Run(0.1f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void J18_near_miss_counts_and_keeps_the_best()
    {
        // With a stored best of 2, the high text stays empty at count 1, reads 2 at count 2, and
        // the third miss stores 3 as the new best.
        PlayerPrefs.SetInt("highMiss", 2);
        PlayLevel(1);
        Level.EnableNearMiss();
        Assert.Equal("Near Miss: 1", Level.nearMissText.text);
        Assert.Equal("", Level.HighNearMissText.text);
        Level.EnableNearMiss();
        Assert.Equal("High Near Miss: 2", Level.HighNearMissText.text);
        Level.EnableNearMiss();
        Assert.Equal(3, PlayerPrefs.GetInt("highMiss"));
        // The near-miss animation hides again within 1.1 s.
        Assert.True(Level.NearMissAnimation.activeSelf);
        Run(1.1f);
        Assert.False(Level.NearMissAnimation.activeSelf);
    }

    /// <summary>
    /// Index of the first enabled camera, or -1 when none is enabled.
    /// </summary>
    static int Shown(Camera[] cameras) => System.Array.FindIndex(cameras, c => c.enabled);

    [Fact]
    public void J19_cameras_cycle_and_triggers_show_the_camera_and_signs()
    {
        var car = PlayLevel(1);
        foreach (var (cameras, next) in new (Camera[], System.Action)[] { (Level.CrowsCameras, Level.SwitchCamera), (Level.CrowsCameras2, Level.SwitchCamera2), (Level.CrowsCameras3, Level.SwitchCamera3) })
        {
            // Select is lazy, so next runs only when Assert.Equal enumerates seen, once per
            // element; enumerating it again would switch the cameras four more times.
            var seen = Enumerable.Range(0, 4).Select(_ => { next(); return Shown(cameras); });
            // Starting from camera 0, four switches show 1, 2, 0, 1, so each set wraps after three
            // cameras, with exactly one enabled at the end.
            Assert.Equal(new[] { 1, 2, 0, 1 }, seen);
            Assert.Single(cameras, c => c.enabled);
        }

        // The trigger objects are built with the tags the car checks, plus a BoxCollider so that
        // GetComponent<Collider> in Contact finds one to pass.
        var trigger = new GameObject("CameraTrigger") { tag = "camera" };
        trigger.AddComponent<BoxCollider>();
        var stop = new GameObject("Stop1") { tag = "stop1" };
        stop.AddComponent<BoxCollider>();
        Contact(car, "OnTriggerEnter", "CameraTrigger");
        Contact(car, "OnTriggerExit", "Stop1");
        Assert.True(Car.Cemara.activeSelf);
        Assert.True(Car.stop1.activeSelf);
        Assert.False(Car.stop.activeSelf || Car.stop2.activeSelf);
        // The trigger's camera hides again within 2.1 s.
        Run(2.1f);
        Assert.False(Car.Cemara.activeSelf);
    }

    [Fact]
    public void Follow_cameras_track_the_car_and_the_view_button_toggles_views()
    {
        var car = PlayLevel(1).transform;
        // The LookAt and seconcamera scripts are built here and wired to the car and to four new
        // camera objects.
        var aim = new GameObject("Aim").AddComponent<LookAt>();
        aim.bike = car;
        var views = new GameObject("Views").AddComponent<seconcamera>();
        var cams = Enumerable.Range(1, 4).Select(i => new GameObject("cam" + i)).ToArray();
        (views.cam1, views.cam2, views.cam3, views.cam4) = (cams[0], cams[1], cams[2], cams[3]);
        // Moving the car 30 units forward gives the follow camera distance to close over the 4 s
        // run.
        car.Translate(new Vector3(0, 0, 30));
        Run(4);
        var follow = SmoothFollow.sf.transform;
        // The follow camera must settle 10 behind and 5 above the car, to one decimal place.
        Assert.Equal(car.position.z - 10, follow.position.z, 1);
        Assert.Equal(car.position.y + 5, follow.position.y, 1);
        AssertFaces(follow, car);
        AssertFaces(aim.transform, car);

        // New objects start active, so these two being off shows the script turned them off during
        // the run.
        Assert.False(cams[0].activeSelf || cams[3].activeSelf);
        views.onBottonClick();
        Assert.True(cams[0].activeSelf);
        views.onBottonClick();
        Assert.True(cams[3].activeSelf && !cams[0].activeSelf);
        // With car 2 selected, the view button leaves cam2 off.
        PlayerPrefs.SetInt("SelectedCar", 2);
        views.onBottonClick();
        Assert.False(cams[1].activeSelf);
    }

    [Fact]
    public void J20_three_jump_overs_complete_the_level_1_mission()
    {
        // The string key level, which the level chooser sets, is separate from the int key Level
        // that PlayLevel sets.
        PlayerPrefs.SetString("level", "1");
        PlayLevel(1);
        // Three jump-overs make the car kinematic by 1.6 s, and the complete dialog follows
        // between 1.6 and 3.6 s, freezing time.
        Car.jumpOverCount = 3;
        Run(1.6f);
        Assert.True(GameManager.instance.player.GetComponent<Rigidbody>().isKinematic);
        Assert.False(UIManager.instance.LevelCompleteDialog.activeSelf);
        Run(2);
        Assert.True(UIManager.instance.LevelCompleteDialog.activeSelf);
        Assert.Equal(0, Time.timeScale);

        // Restarting with level 2 chosen hides the jump-over text.
        PlayerPrefs.SetString("level", "2");
        Level.Restart();
        Run(0.3f);
        Assert.False(UIManager.instance.JumpOverText.activeSelf);
    }

    [Fact]
    public void J21_tutorial_shows_the_tilt_hint_once_until_it_ends()
    {
        // The tilt hint shows between 1.5 and 2.0 s, is gone by 6.0 s, and leaves the demo
        // collider enabled.
        PlayLevel(1);
        Run(1.5f);
        Assert.False(Demo.instance.tiltDemo.activeSelf);
        Run(0.5f);
        Assert.True(Demo.instance.tiltDemo.activeSelf);
        Run(4);
        Assert.False(Demo.instance.tiltDemo.activeSelf);
        Assert.True(Demo.instance.demoCollider.GetComponent<BoxCollider>().enabled);
        Demo.instance.RampDemoDisable();
        Assert.False(Demo.instance.RampDemo.activeSelf);

        // On the restarted level the hint stays hidden, the demo collider is off and the ramp
        // button is enabled.
        Level.Restart();
        Run(3);
        Assert.False(Demo.instance.tiltDemo.activeSelf);
        Assert.False(Demo.instance.demoCollider.GetComponent<BoxCollider>().enabled);
        Assert.True(Hurdle_Generator.instance.RampImage.GetComponent<Button>().enabled);

        // RestBike makes the demo bike kinematic and shows the rest panel; CameraSwitchBack clears
        // rampPressed.
        Hurdle_Generator.instance.RestBike();
        Assert.True(Demo.instance.Bike.GetComponent<Rigidbody>().isKinematic);
        Assert.True(Hurdle_Generator.instance.RestPanel.activeSelf);
        Hurdle_Generator.instance.rampPressed = true;
        Hurdle_Generator.instance.CameraSwitchBack();
        Assert.False(Hurdle_Generator.instance.rampPressed);
    }
}
