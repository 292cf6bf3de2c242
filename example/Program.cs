// The start: registers the scenes, starts in MainMenu and plays one session through the game's own
// handlers, as a player's taps and the car's contacts reach them. Lines starting with ">" are the
// session's steps and what the player sees after each; the others are the game's own log.
using System;
using AdMobAndUnity;
using UnityEngine;
using static Scenes;

static class Program
{
    static void Say(string step) => Console.WriteLine("> " + step);

    static void Main()
    {
        Scenes.Register();
        Application.LoadLevel("MainMenu");
        Run(0.2f);
        var ads = AdsManager.Instance;
        var store = StoreManager.instance;
        Say($"{Application.loadedLevelName}: cash {store.TotalCashText.text}; ads set up: {string.Join(", ", ads.Initialised)}");

        GameManager.instance.Play();
        Say($"Play: car store open {store.carSeletion.activeSelf}");
        for (int i = 0; i < 2; i++)
        {
            store.OnRightButtonClicked();
            Say($"Right: car {store.CurrentBikeAtDisplay}, lock {store.BikeLock.enabled}, price '{store.CarPriceText.text}', button {store.buttonNext.image.sprite.name}");
        }
        store.onNextbutton();
        Say($"Buy: cash {PlayerPrefs.GetInt("TOTAL_CASH")}, car 2 owned {PlayerPrefs.GetInt("car2") == 1}, selected car {PlayerPrefs.GetInt("SelectedCar")}");
        store.OnLeftButtonClicked();
        Say($"Left: car {store.CurrentBikeAtDisplay}, price '{store.CarPriceText.text}', selected car {PlayerPrefs.GetInt("SelectedCar")}");
        store.onNextbutton();
        Say($"Next: mode selection open {store.modeselection.activeSelf}");
        store.selectinsurvivalmode();
        Say($"Survival: level selection open {store.levelselection.activeSelf}, banner up {ads.BannerShown}");

        GameManager.instance.LevelSlection(1);
        Run(0.1f);
        Say($"Level 1 button: scene {Application.loadedLevelName}, banner up {ads.BannerShown}");
        Run(4.1f);
        Say($"After 4 s: scene {Application.loadedLevelName}, interstitial asked {ads.Calls.Contains("ShowInterstitail")}");

        Run(2.5f);
        var demo = Demo.instance;
        Say($"Playing: car {GameManager.instance.player.name}, tilt hint shown {demo.tiltDemo.activeSelf}, ramp button enabled {Hurdle_Generator.instance.RampImage.GetComponent<UnityEngine.UI.Button>().enabled}");
        demo.RampDemoDisable();
        GameManager.instance.Restart();
        Run(2.5f);
        Say($"Tutorial closed, level restarted: tilt hint shown {Demo.instance.tiltDemo.activeSelf}, ramp button enabled {Hurdle_Generator.instance.RampImage.GetComponent<UnityEngine.UI.Button>().enabled}");

        GameManager.instance.OnRampButtonClick();
        Run(0.1f);
        Say($"Ramp: counter {DeadTrigger.instance.ramptext.text}, ramp placed {GameObject.Find("Ramp(Clone)") != null}");
        Run(5f);
        Say($"5 s later: ramp still there {GameObject.Find("Ramp(Clone)") != null}");

        var car = GameManager.instance.player;
        car.SendMessage("OnTriggerExit", GameObject.Find("Finish").GetComponent<Collider>());
        Run(0.1f);
        Say($"Out through the finish: complete screen {DeadTrigger.instance.levelComplete.activeSelf}, cash {PlayerPrefs.GetInt("TOTAL_CASH")}, UnlockLevel2 {PlayerPrefs.GetInt("UnlockLevel2")}, time scale {Time.timeScale}");

        GameManager.instance.NextLevelButton();
        Run(0.2f);
        store = StoreManager.instance;
        Say($"Next: scene {Application.loadedLevelName}, survival level selection open {store.levelselection.activeSelf}, level 2 unlocked {!GameManager.instance.LockLevelBtn[2].activeSelf && GameManager.instance.Interect[2].interactable}, cash {store.TotalCashText.text}");
    }
}
