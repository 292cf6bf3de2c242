/*
 * Checks the MainMenu, store and Splash scenes by loading them through Load and calling the menu
 * scripts' button handlers directly, then reading panels' activeSelf, PlayerPrefs, the recorded ad
 * calls and the printed output. Menu rereads GameManager.instance on each use, so after a second
 * Load it is the reloaded scene's manager. Handlers whose effect lands on a later frame are
 * followed by a short Run before their results are read.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    static GameManager Menu => GameManager.instance;

    [Fact]
    public void J1_ads_start_once_per_run_and_buttons_reach_the_ads_manager()
    {
        // Loading MainMenu twice must initialise each ad network once, in this order.
        Load("MainMenu");
        Load("MainMenu");
        Assert.Equal(new[] { "admob banner", "admob interstitial", "unity ads", "heyzap", "applovin", "small native", "medium native", "large native" }, Ads.Initialised);

        var buttons = GameObject.Find("AdInitialize").GetComponent<adInitialize>();
        // Each button hands on to AdsManager; banner and native state are read directly, and the
        // other buttons through the call log.
        buttons.showAdmobBanner();
        Assert.True(Ads.BannerShown);
        buttons.hideAdmobBanner();
        buttons.showmediumNativeAd();
        Assert.Equal("medium", Ads.NativeShown);
        buttons.hideMediumNativeAd();
        Assert.Null(Ads.NativeShown);
        buttons.showSmallNativeAd();
        buttons.hideSmallNativeAd();
        buttons.showlargeNativeAd();
        buttons.hideLargeNativeAd();
        buttons.showAdmobInterstitial();
        buttons.hideInterstitial();
        buttons.requestAdmobRewarded();
        buttons.showAdmobRewarded();
        buttons.showApplovinAD();
        buttons.showUnityAD();
        buttons.showHeyzap();
        buttons.showTestSuite();
        Assert.False(Ads.BannerShown);
        // Skip keeps the last twelve entries, from showSmallNativeAd on; the trailing space in the
        // reward request entry is part of the expected string.
        Assert.Equal(new[] { "showNativeAds small", "hide small native", "showNativeAds large", "hide large native", "ShowInterstitail", "HideAdmobInterstitial",
            "RequestRewardBasedVideo ", "ShowRewardBasedVideo", "ShowApLovinRewardedVideo", "ShowUnityADS", "heyzapShow", "showTestSuite" }, Ads.Calls.Skip(Ads.Calls.Count - 12));
    }

    [Fact]
    public void J2_menu_panels_open_and_close()
    {
        Load("MainMenu");
        // Opening settings shows the banner, and closing them hides it.
        Menu.Setting();
        Assert.True(Menu.soundSetting.activeSelf);
        Assert.False(Menu.mainmenu.activeSelf);
        Assert.True(Ads.BannerShown);
        Menu.SettingCross();
        Assert.False(Menu.soundSetting.activeSelf);
        Assert.True(Menu.mainmenu.activeSelf);
        Assert.False(Ads.BannerShown);

        // Escape on the bare menu opens the quit dialog and logs the Levelquit ad.
        Engine.Press(KeyCode.Escape);
        Run(0.1f);
        Assert.True(Menu.QuitDialog.activeSelf);
        Assert.Contains("Levelquit", Ads.Calls);
        // Quit closes an open dialog, and Quit followed by QuitCross leaves it closed.
        Menu.Quit();
        Assert.False(Menu.QuitDialog.activeSelf);
        Menu.Quit();
        Menu.QuitCross();
        Assert.False(Menu.QuitDialog.activeSelf);
        Menu.Setting();
        // Escape with settings open closes them rather than opening the quit dialog.
        Engine.Press(KeyCode.Escape);
        Run(0.1f);
        Assert.False(Menu.soundSetting.activeSelf);
        Assert.False(Menu.QuitDialog.activeSelf);
        Menu.Setting();
        Menu.backtomain();
        Assert.True(Menu.mainmenu.activeSelf);

        // Play opens the store at car selection, and Quit there opens no dialog.
        Menu.Play();
        Assert.True(Menu.store.activeSelf);
        Assert.True(StoreManager.instance.carSeletion.activeSelf);
        Assert.False(Menu.menupanel.activeSelf);
        Menu.Quit();
        Assert.False(Menu.QuitDialog.activeSelf);
        // With Updatee set, Play opens level selection instead.
        Menu.Updatee = true;
        Menu.Play();
        Assert.True(Menu.levelselectionpanel.activeSelf);
        Menu.backtomenu();
        Assert.False(Menu.levelselectionpanel.activeSelf);
        // Exit is seen only through the printed Application.Quit line.
        Menu.Exit();
        Assert.Contains("Application.Quit", Said);
    }

    [Fact]
    public void J3_sound_and_music_are_stored_and_reapplied()
    {
        Load("MainMenu");
        Menu.Sound();
        Menu.Music();
        Assert.Equal("off", PlayerPrefs.GetString("sound"));
        Assert.Equal("off", PlayerPrefs.GetString("music"));
        Assert.True(Menu.sound[0].activeSelf);
        Assert.Equal(0, Menu.trainHornSoundContainer.GetComponent<AudioSource>().volume);
        Assert.Equal(0, Menu.musicContainer.GetComponent<AudioSource>().volume);
        Run(0.1f);
        Assert.Equal(0, Menu.musicContainer1.GetComponent<AudioSource>().volume);
        Assert.False(Menu.soundsContainer.activeSelf);

        Load("MainMenu");
        Assert.True(Menu.sound[0].activeSelf && !Menu.sound[1].activeSelf);
        Assert.True(Menu.music[0].activeSelf && !Menu.music[1].activeSelf);
        Assert.Equal(0, Menu.musicContainer.GetComponent<AudioSource>().volume);
        Menu.Music();
        Run(0.1f);
        Assert.Equal("on", PlayerPrefs.GetString("music"));
        Assert.Equal(1, Menu.musicContainer1.GetComponent<AudioSource>().volume);
    }

    [Theory]
    [InlineData(2200, 200, 2)]
    [InlineData(1000, 1000, 1)]
    public void J4_car_store_buys_car_2_only_with_enough_cash(int cash, int cashLeft, int selected)
    {
        // Car 1 is selected, so one right click shows car 2, locked at 2000. With 2200 cash,
        // buying leaves 2200 - 2000 = 200 and selects car 2; with 1000 nothing changes and car 1
        // stays selected.
        PlayerPrefs.SetInt("SelectedCar", 1);
        PlayerPrefs.SetInt("TOTAL_CASH", cash);
        Load("MainMenu");
        var store = StoreManager.instance;
        Menu.Play();
        store.OnRightButtonClicked();
        Assert.True(store.BikeLock.enabled);
        Assert.Equal("2000", store.CarPriceText.text);
        Assert.Equal("Buy", store.buttonNext.image.sprite.name);

        store.onNextbutton();
        // The purchase is read after a frame.
        Run(0.1f);
        Assert.Equal(cashLeft, PlayerPrefs.GetInt("TOTAL_CASH"));
        Assert.Equal(cashLeft.ToString(), store.TotalCashText.text);
        Assert.Equal(selected, PlayerPrefs.GetInt("SelectedCar"));
        Assert.Equal(selected == 2, !store.BikeLock.enabled);
    }

    [Fact]
    public void Store_wraps_round_glides_to_the_shown_car_and_next_opens_modes()
    {
        // From car 1, a left click wraps to car 3 at 2500, and Next on the locked car 3 opens
        // nothing.
        PlayerPrefs.SetInt("SelectedCar", 1);
        Load("MainMenu");
        var store = StoreManager.instance;
        // rotation returns a Quaternion value, so this is a snapshot to compare with after the
        // run.
        var turntable = GameObject.Find("Turntable").transform.rotation;
        store.OnLeftButtonClicked();
        Assert.Equal(3, store.CurrentBikeAtDisplay);
        Assert.Equal("2500", store.CarPriceText.text);
        store.onNextbutton();
        Assert.False(store.modeselection.activeSelf);
        Run(3);
        // After 3 s the display cube sits within 0.5 of car 3's position offset by 0, 2, -5.
        Assert.True(Vector3.Distance(store.PositionCube.transform.position, store.Bike3.transform.position + new Vector3(0, 2, -5)) < 0.5f);
        Assert.NotEqual(turntable.y, GameObject.Find("Turntable").transform.rotation.y);
        // Right from car 3 wraps to car 1, which is owned, so Next opens mode selection and back
        // returns to car selection.
        store.OnRightButtonClicked();
        Assert.Equal(1, store.CurrentBikeAtDisplay);
        store.onNextbutton();
        Assert.True(store.modeselection.activeSelf);
        Assert.False(store.carSeletion.activeSelf);
        store.back();
        Assert.True(store.carSeletion.activeSelf);
        Assert.False(store.modeselection.activeSelf);
    }

    [Fact]
    public void J5_mode_panels_and_level_unlocks()
    {
        // Unlock keys hold their level's own number; levels 3 and 14 lose their lock while level 2
        // keeps it, with Interect and LockLevelBtn indexed by level number.
        PlayerPrefs.SetInt("UnlockLevel3", 3);
        PlayerPrefs.SetInt("UnlockLevel14", 14);
        Load("MainMenu");
        Assert.False(Menu.LockLevelBtn[3].activeSelf);
        Assert.True(Menu.Interect[3].interactable);
        Assert.False(Menu.LockLevelBtn[14].activeSelf);
        Assert.True(Menu.LockLevelBtn[2].activeSelf);
        Assert.False(Menu.Interect[2].interactable);

        var store = StoreManager.instance;
        store.Next();
        store.stuntmode();
        Assert.True(store.stuntlevelselevtion.activeSelf);
        Assert.False(store.modeselection.activeSelf);
        // The banner shows over the stunt level list and hides on going back.
        Assert.True(Ads.BannerShown);
        store.backselectionstuntmode();
        Assert.False(store.stuntlevelselevtion.activeSelf);
        Assert.True(store.modeselection.activeSelf);
        Assert.False(Ads.BannerShown);
        store.selectinsurvivalmode();
        Assert.True(store.levelselection.activeSelf);
        store.backselectinsurvivalmode();
        Assert.False(store.levelselection.activeSelf);
        Assert.True(store.modeselection.activeSelf);
    }

    [Fact]
    public void J6_level_choice_saves_the_level_and_goes_through_splash()
    {
        Load("MainMenu");
        var ui = UIManager.instance;
        Menu.Play();
        ui.SelectLevel();
        Assert.True(ui.LevelSelectionCnvas.activeSelf);
        Assert.False(ui.MenuCnvas.activeSelf);
        // Level2 shows only the second mission and stores the string 2 under level.
        ui.Level2();
        Assert.True(ui.Mission[1].activeSelf && !ui.Mission[0].activeSelf && !ui.Mission[2].activeSelf);
        Assert.True(ui.PlayButton.activeSelf);
        Assert.Equal("2", PlayerPrefs.GetString("level"));
        // Escape from level selection goes back to the menu canvas without a quit dialog.
        Engine.Press(KeyCode.Escape);
        Run(0.1f);
        Assert.False(ui.LevelSelectionCnvas.activeSelf);
        Assert.True(ui.MenuCnvas.activeSelf);
        Assert.False(Menu.QuitDialog.activeSelf);

        // LevelSlection stores the int 7 under Level, a different key from level, and reaches
        // Splash after one frame.
        Menu.LevelSlection(7);
        Assert.False(StoreManager.instance.carSeletion.activeSelf);
        Assert.Equal(7, PlayerPrefs.GetInt("Level"));
        Run(0.1f);
        Assert.Equal("Splash", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void J7_splash_shows_the_interstitial_unless_removed_then_loads_the_level(int removeads, bool interstitial)
    {
        // Load has already run 0.3 s, so the interstitial comes between 2.0 and 2.2 s after the
        // splash loads unless ads are removed, and Level 12 follows between 4.0 and 4.2 s, with
        // hideBanner as the last ad call.
        PlayerPrefs.SetInt("removeads", removeads);
        PlayerPrefs.SetInt("Level", 12);
        Load("Splash");
        Run(1.7f);
        Assert.DoesNotContain("ShowInterstitail", Ads.Calls);
        Run(0.2f);
        Assert.Equal(interstitial, Ads.Calls.Contains("ShowInterstitail"));
        Run(1.8f);
        Assert.Equal("Splash", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("Level 12", Application.loadedLevelName);
        Assert.Equal("hideBanner", Ads.Calls.Last());
    }

    [Fact]
    public void J8_remove_ads_unlock_all_cars_and_add_cash()
    {
        Load("MainMenu");
        // The second removal finds ads already removed and prints so.
        Menu.OnclickRemoveads();
        Menu.OnclickRemoveads();
        Assert.Equal(1, PlayerPrefs.GetInt("removeads"));
        Assert.Contains("ads already removed", Said);
        // After removal, settings and quit make no showBanner or Levelquit calls.
        Menu.Setting();
        Menu.SettingCross();
        Menu.Quit();
        Assert.DoesNotContain("showBanner", Ads.Calls);
        Assert.DoesNotContain("Levelquit", Ads.Calls);

        var store = StoreManager.instance;
        // Unlocking all cars selects car 3 and leaves cash at 0; a second call does not set car3
        // again.
        store.UnlockAllCars();
        Assert.Equal(1, PlayerPrefs.GetInt("car2"));
        Assert.Equal(1, PlayerPrefs.GetInt("car3"));
        Assert.Equal(3, PlayerPrefs.GetInt("SelectedCar"));
        Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_CASH"));
        PlayerPrefs.SetInt("car3", 0);
        store.UnlockAllCars();
        Assert.Equal(0, PlayerPrefs.GetInt("car3"));

        // AddCash from 0 shows 500 after a frame.
        store.AddCash();
        Run(0.1f);
        Assert.Equal("500", store.TotalCashText.text);
    }

    [Fact]
    public void J9_share_more_and_rate_hand_on_their_links()
    {
        Load("MainMenu");
        // Share, More and rateus are checked through their printed output in Said.
        Menu.Share();
        Menu.More();
        Menu.rateus();
        Assert.Contains("[share] Marvelous Highway Car Stunts  https://play.google.com/store/apps/details?id=com.example.marvelous.highway.car.stunts", Said);
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/developer?id=Example+Games", Said);
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=com.marvelous.highway.cars.stunt&hl=en", Said);
    }

    [Fact]
    public void J10_credits_show_after_left_then_right()
    {
        Load("MainMenu");
        // Right alone shows no credits; they need Left first, and either LeftFalse or Right then
        // RightFalse hides them.
        Menu.Right();
        Assert.False(Menu.madeby.activeSelf);
        Menu.Left();
        Menu.Right();
        Assert.True(Menu.madeby.activeSelf);
        Menu.LeftFalse();
        Assert.False(Menu.madeby.activeSelf);
        Menu.Right();
        Menu.RightFalse();
        Assert.False(Menu.madeby.activeSelf);
    }

    [Fact]
    public void J11_menu_camera_drifts_follows_a_drag_and_looks_at_the_cars()
    {
        Load("MainMenu");
        var look = SmoothMouseLook.instance;
        // With no input, the camera drifts toward lower x within 1 s while facing Look_At.
        float start = look.transform.position.x;
        Run(1);
        Assert.True(look.transform.position.x < start);
        AssertFaces(look.transform, look.Look_At);

        // A drag from 600 to 400 in x sets the camera's x to 305.2, checked to two decimals, and
        // it is still there 2 s later instead of drifting.
        Engine.Touches(new Touch { position = new Vector2(600, 300), phase = TouchPhase.Began });
        Run(0.1f);
        Engine.Touches(new Touch { position = new Vector2(400, 300), phase = TouchPhase.Moved });
        Run(0.1f);
        Assert.Equal(305.2f, look.transform.position.x, 2);
        Run(2);
        Assert.Equal(305.2f, look.transform.position.x, 2);
        AssertFaces(look.transform, look.Look_At);

        // The menu traffic's HurdleMove also faces its lookAt target.
        var traffic = GameObject.Find("MenuTraffic").GetComponent<HurdleMove>();
        AssertFaces(traffic.transform, traffic.lookAt);
    }
}
