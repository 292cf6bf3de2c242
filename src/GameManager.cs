/*
 * Drives one scene's menus and gameplay HUD from a single component that other scripts reach
 * through the static instance. Awake seeds ad-related PlayerPrefs keys, Start activates the stored
 * car and applies the saved audio settings, and Update re-reads the "music" and "sound" prefs
 * every frame, so a toggle written anywhere takes effect on both music sources and the sound
 * container. Button handlers switch panels, pause by setting Time.timeScale to 0, load scenes and
 * show or hide AdsManager banners. Ramp presses are capped per scene name against
 * DeadTrigger.rampcount, and near misses update a stored high score.
 */
using UnityEngine;
using UnityEngine.UI;
using AdMobAndUnity;
using UnityEngine.EventSystems;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{
    public GameObject loadingscreennew;

    /// <summary>
    /// Only the one matching PlayerPrefs "SelectedCar" (1, 2 or 3) is activated in Start; any other
    /// value leaves all three as the scene set them.
    /// </summary>
    public GameObject PlayerCar1, PlayerCar2, PlayerCar3;
    public Transform playercar;
    

    /// <summary>
    /// Assigned in every Awake, so the most recently awakened GameManager is the one other scripts
    /// reach.
    /// </summary>
    public static GameManager instance = null;
    /// <summary>
    /// Static, so it keeps its value across scene loads; NextLevelButton sets it to true and
    /// nothing in this class resets it.
    /// </summary>
    public static bool modeselection = false;
    public float time;
    /// <summary>
    /// Counts near misses for the current scene only, starting at 0 on each load; EnableNearMiss
    /// copies it to the "Miss" pref.
    /// </summary>
    public int nearMiss;
    public Text timeText, HightimeText, nearMissText, HighNearMissText;
    public GameObject NearMissAnimation;
    public GameObject gamepause, QuitDialog, soundSetting;
    /// <summary>
    /// In sound and music, index 0 is the icon shown while the setting is off and index 1 while it
    /// is on; Start, Update, Sound and Music all depend on that order.
    /// </summary>
    public GameObject[] MenuUI, sound, music, IHL;
    public GameObject soundsContainer, trainHornSoundContainer, musicContainer, musicContainer1;
    public GameObject CountDownObj;
    public bool resumee;

    public float countDown1, countDown2, countDown3;
    public bool left, right;
    public GameObject madeby, Timer;

    public GameObject levelselectionpanel, menupanel;
    /// <summary>
    /// Chooses what Play does: false opens the store and car selection, true goes straight to level
    /// selection through UIManager.
    /// </summary>
    public bool Updatee;
    public GameObject mainmenu, gameplay;
    public GameObject boosteffect;

    public GameObject watchvideo, main, store;
    public GameObject[] LockLevelBtn;
    public GameObject LockLevel2, LockLevel3, LockLevel4, LockLevel5, LockLevel6,LockLevel7, LockLevel8, LockLevel9,LockLevel10, LockLevel12, LockLevel13,LockLevel14, LockLevel15,LockLevel16,LockLevel17, LockLevel18, LockLevel19,LockLevel20;
    public Button[] Interect;
    private int lvlClr;
    private AudioSource AudioSource;

    public Camera[] CrowsCameras;
    public Camera[] CrowsCameras2;
    public Camera[] CrowsCameras3;
    public GameObject PlayBtn;
    public GameObject glow;
     /// <summary>
     /// These counters start at 0, so the first call of each SwitchCamera method enables index 1,
     /// not 0.
     /// </summary>
     int cam_nmbr, cam_nmbr2, cam_nmbr3;
    public GameObject modeselectionpanel;
    /// <summary>
    /// Written by LevelSlection and stored under the "Level" pref; the ramp handler only logs it
    /// and picks its limits by scene name instead.
    /// </summary>
    public int LevelNum;
    /// <summary>
    /// Static like modeselection, so the true set by NextLevelButton is still visible after the
    /// scene it loads.
    /// </summary>
    public static bool nextpressed = false;
    /// <summary>
    /// Kept in step with "SelectedCar" every frame by Update.
    /// </summary>
    public GameObject s1, s2, s3;
    /// <summary>
    /// Found by tag in Start; OnRampButtonClick broadcasts to it, so a Player-tagged object must
    /// exist before a ramp press.
    /// </summary>
    public GameObject player;
    void Awake()
    {
        instance = this;

        // Seeds the ad flag to 0 on first launch; OnclickRemoveads later sets it to 1, and Pause,
        // Setting and Quit skip their banners while it is 1.
        if (!PlayerPrefs.HasKey("removeads"))
        {
            PlayerPrefs.SetInt("removeads", 0);
        }
        if (!PlayerPrefs.HasKey("freeallcars"))
        {
            PlayerPrefs.SetInt("freeallcars", 0);
        }
        // Runs after the HasKey check regardless, so "freeallcars" is 0 after every Awake whatever
        // was stored before.
        PlayerPrefs.SetInt("freeallcars", 0);


    }
    // Use this for initialization
    void Start()
    {
        // Time.timeScale is global and survives scene loads, so a scene entered after Pause set it
        // to 0 would otherwise stay frozen.
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("SelectedCar") == 1)
        {
            PlayerCar1.SetActive(true);

        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 2)
        {
            PlayerCar2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 3)
        {
            PlayerCar3.SetActive(true);
        }
        AudioSource = GetComponent<AudioSource>();

        left = false;
        right = false;

        // FindGameObjectWithTag skips inactive objects, so this lookup has to come after the car
        // activation above if the chosen car is the Player-tagged object.
        player = GameObject.FindGameObjectWithTag("Player");
        // Throws if the scene has no active object named "forparticles" carrying that component.
        GameObject.Find("forparticles").GetComponent<forparticles>().enabled = true;
        // A missing "music" key counts as on, so a first launch plays music at full volume; both
        // music sources are set by volume and keep playing silently when off.
        if (PlayerPrefs.GetString("music") == string.Empty || PlayerPrefs.GetString("music") == "on")
        {
            musicContainer.GetComponent<AudioSource>().volume = 1;
            musicContainer1.GetComponent<AudioSource>().volume = 1;
            // The toggle icons are only switched in the MainMenu scene; in levels just the volumes
            // change.
            if (Application.loadedLevelName == "MainMenu")
            {
                music[1].SetActive(true);
                music[0].SetActive(false);
            }
        }
        else if (PlayerPrefs.GetString("music") == "off")
        {
            musicContainer.GetComponent<AudioSource>().volume = 0;
            musicContainer1.GetComponent<AudioSource>().volume = 0;
            if (Application.loadedLevelName == "MainMenu")
            {
                music[0].SetActive(true);
                music[1].SetActive(false);
            }
        }

        // As with music, a missing "sound" key counts as on.
        if (PlayerPrefs.GetString("sound") == string.Empty || PlayerPrefs.GetString("sound") == "on")
        {
            soundsContainer.SetActive(true);
            if (Application.loadedLevelName == "MainMenu")
            {
                trainHornSoundContainer.GetComponent<AudioSource>().volume = 1;
            }

            // Corrects the icon when the saved setting is on but the off icon is showing; writing
            // "on" again leaves the pref unchanged.
            if (sound[0].activeInHierarchy)
            {
                sound[0].SetActive(false);
                sound[1].SetActive(true);
                PlayerPrefs.SetString("sound", "on");
                trainHornSoundContainer.GetComponent<AudioSource>().volume = 1;
                PlayerPrefs.Save();
            }
            PlayerPrefs.Save();
        }
        else if (PlayerPrefs.GetString("sound") == "off")
        {
            // Deactivating the container disables every AudioSource under it, unlike music, which
            // is muted by volume.
            soundsContainer.SetActive(false);
            if (Application.loadedLevelName == "MainMenu")
            {
                trainHornSoundContainer.GetComponent<AudioSource>().volume = 0;
            }

            if (sound[1].activeInHierarchy)
            {
                sound[1].SetActive(false);
                sound[0].SetActive(true);
                PlayerPrefs.SetString("sound", "off");
                trainHornSoundContainer.GetComponent<AudioSource>().volume = 0;
                PlayerPrefs.Save();
            }
            PlayerPrefs.Save();
        }

        Debug.Log("next=" + sec.next);

        // Runs after the checks above, so the off icon is active on leaving Start even with sound
        // on; on the first frame Update sees it active with the pref "on" and swaps back to index
        // 1.
        sound[0].SetActive(true);


        
    }
    /// <summary>
    /// Advances cam_nmbr and enables only the camera at that index, disabling the rest; once the
    /// index reaches 2 it resets to -1, so the next call lands on 0. From a fresh load the enabled
    /// index runs 1, 2, 0, 1, 2, 0. The array is indexed directly, so it needs at least three
    /// cameras.
    /// </summary>
    public void SwitchCamera()
    {
        cam_nmbr++;
        foreach (Camera _CrowdsCameras in CrowsCameras)
        {


            if (_CrowdsCameras == CrowsCameras[cam_nmbr])
            {
                _CrowdsCameras.enabled = true;
            }
            else
            {
                _CrowdsCameras.enabled = false;
            }

        }

        if (cam_nmbr >= 2)
        {
            cam_nmbr = -1;
        }

    }

    /// <summary>
    /// Hands the rewarded-video result to DeadTrigger's singleton, which does the actual reward
    /// handling.
    /// </summary>
    public void VideoAds()
    {
        DeadTrigger.instance.onvideocomplete();
    }

    /// <summary>
    /// Same cycle as SwitchCamera over CrowsCameras2 with its own counter, so the three camera sets
    /// advance independently of each other.
    /// </summary>
    public void SwitchCamera2()
    {
        cam_nmbr2++;
        foreach (Camera _CrowdsCameras in CrowsCameras2)
        {


            if (_CrowdsCameras == CrowsCameras2[cam_nmbr2])
            {
                _CrowdsCameras.enabled = true;
            }
            else
            {
                _CrowdsCameras.enabled = false;
            }

        }
        if (cam_nmbr2 >= 2)
        {
            cam_nmbr2 = -1;
        }

    }

    /// <summary>
    /// Same cycle again over CrowsCameras3 using cam_nmbr3.
    /// </summary>
    public void SwitchCamera3()
    {
        cam_nmbr3++;
        foreach (Camera _CrowdsCameras in CrowsCameras3)
        {


            if (_CrowdsCameras == CrowsCameras3[cam_nmbr3])
            {
                _CrowdsCameras.enabled = true;
            }
            else
            {
                _CrowdsCameras.enabled = false;
            }

        }

        if (cam_nmbr3 >= 2)
        {
            cam_nmbr3 = -1;
        }

    }


    /// <summary>
    /// Picks a ramp cap from the loaded scene name and compares it with DeadTrigger.rampcount.
    /// Levels 1 and 11 allow up to 3 and Levels 2 and 12 up to 5; each later level in 3-10 and
    /// 13-20 adds one, ending at 13. At or under the cap it asks ramp.instance for a ramp and
    /// broadcasts ramptextshow to the player; above the cap it shows a toast. Other scene names do
    /// nothing.
    /// </summary>
    public void OnRampButtonClick()
    {
        if (Application.loadedLevelName == "Level 1")
        {
            Debug.Log("level is here  " + LevelNum);
            // Example: with rampcount 3 the test 3 <= 3 passes and a ramp is made; at 4 the toast
            // appears instead. This method never changes rampcount itself.
            if (DeadTrigger.rampcount <= 3)
            {
                ramp.instance.rampGenrator();
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
                Debug.Log("ramp genrate");
            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }

        else if (Application.loadedLevelName == "Level 2")
        {
            Debug.LogError(" for level 2 ramp");
            Debug.Log("level is here" + LevelNum);
            if (DeadTrigger.rampcount <= 5)
            {
                Debug.Log("ramp genrate");
                ramp.instance.rampGenrator();
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);


            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
       
        else if (Application.loadedLevelName == "Level 3")
        {
            Debug.Log("level is here" + LevelNum);
            Debug.Log("9ddddd for level 3 ramp");
            if (DeadTrigger.rampcount <= 6)
            {

                ramp.instance.rampGenrator();
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
                Debug.Log("9ddd   ramp genrate");

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 4")
        {
            Debug.Log("level is here" + LevelNum);
            Debug.Log("9d one for level 4 ramp");
            if (DeadTrigger.rampcount <= 7)
            {
                ramp.instance.rampGenrator();
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
                Debug.Log(" 9d tworamp genrate");

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }

    
        else if (Application.loadedLevelName == "Level 5")
        {
            if (DeadTrigger.rampcount <= 8)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 6")
        {
            if (DeadTrigger.rampcount <= 9)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 7")
        {
            if (DeadTrigger.rampcount <= 10)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 8")
        {
            if (DeadTrigger.rampcount <= 11)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 9")
        {
            if (DeadTrigger.rampcount <= 12)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }

        else if (Application.loadedLevelName == "Level 10")
        {
            if (DeadTrigger.rampcount <= 13)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 11")
        {
            if (DeadTrigger.rampcount <= 3)
            {
                ramp.instance.rampGenrator();
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 12")
        {
            if (DeadTrigger.rampcount <= 5)
            {
                ramp.instance.rampGenrator();
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 13")
        {
            if (DeadTrigger.rampcount <= 6)
            {
                ramp.instance.rampGenrator();
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }

        else if (Application.loadedLevelName == "Level 14")
        {
            if (DeadTrigger.rampcount <= 7)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 15")
        {
            if (DeadTrigger.rampcount <= 8)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 16")
        {
            if (DeadTrigger.rampcount <= 9)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 17")
        {
            if (DeadTrigger.rampcount <= 10)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 18")
        {
            if (DeadTrigger.rampcount <= 11)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
        else if (Application.loadedLevelName == "Level 19")
        {
            if (DeadTrigger.rampcount <= 12)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }

        else if (Application.loadedLevelName == "Level 20")
        {
            if (DeadTrigger.rampcount <= 13)
            {
                ramp.instance.rampGenrator();
                Debug.LogError("ramp genrate");
                // Unlike the other levels, Level 20 writes DeadTrigger's ramp text directly
                // instead of broadcasting ramptextshow; rampcount 5 shows "5/13".
                DeadTrigger.instance.ramptext.text = DeadTrigger.rampcount + "/13";

            }
            else
            {
                ShowToast.showToastMessage("Ramp Limit Over");

            }
        }
 
    }
    public void intervaluefunctio()
    {
       


    }
    /// <summary>
    /// Stores the chosen level under the "Level" pref for a later scene to read, then starts
    /// loading "Splash"; the lines after the load call still run in this frame, hiding car
    /// selection and the banner.
    /// </summary>
    public void LevelSlection(int Level)
    {
        Debug.Log("dddddd");
        LevelNum = Level;
        PlayerPrefs.SetInt("Level", LevelNum);
        Application.LoadLevel("Splash");
        StoreManager.instance.carSeletion.SetActive(false);
        Debug.Log("level is" + Level);
        AdsManager.Instance.hideBanner();
    }
    void Update()
    {

        // Re-applied every frame from the prefs, which keeps musicContainer1 in step after Music
        // changes only musicContainer.
        if (PlayerPrefs.GetString("music") == string.Empty || PlayerPrefs.GetString("music") == "on")
        {
            musicContainer.GetComponent<AudioSource>().volume = 1;
            musicContainer1.GetComponent<AudioSource>().volume = 1;
            if (Application.loadedLevelName == "MainMenu")
            {
                music[1].SetActive(true);
                music[0].SetActive(false);
            }
        }
        else if (PlayerPrefs.GetString("music") == "off")
        {
            musicContainer.GetComponent<AudioSource>().volume = 0;
            musicContainer1.GetComponent<AudioSource>().volume = 0;

            if (Application.loadedLevelName == "MainMenu")
            {
                music[0].SetActive(true);
                music[1].SetActive(false);
            }
        }

        // Sound is polled the same way, so soundsContainer follows the pref within a frame of
        // Sound writing it.
        if (PlayerPrefs.GetString("sound") == string.Empty || PlayerPrefs.GetString("sound") == "on")
        {
            soundsContainer.SetActive(true);
            if (Application.loadedLevelName == "MainMenu")
            {
                trainHornSoundContainer.GetComponent<AudioSource>().volume = 1;
            }
            if (sound[0].activeInHierarchy)
            {
                sound[0].SetActive(false);
                sound[1].SetActive(true);
                PlayerPrefs.SetString("sound", "on");
                trainHornSoundContainer.GetComponent<AudioSource>().volume = 1;
                PlayerPrefs.Save();

            }
        }
        else if (PlayerPrefs.GetString("sound") == "off")
        {
            soundsContainer.SetActive(false);
            if (Application.loadedLevelName == "MainMenu")
            {
                trainHornSoundContainer.GetComponent<AudioSource>().volume = 0;
            }
            if (sound[1].activeInHierarchy)
            {
                sound[1].SetActive(false);
                sound[0].SetActive(true);
                PlayerPrefs.SetString("sound", "off");
                trainHornSoundContainer.GetComponent<AudioSource>().volume = 0;
                PlayerPrefs.Save();
            }
        }
        // Saves prefs every frame, which also persists changes such as OnclickRemoveads that make
        // no Save call of their own.
        PlayerPrefs.Save();
        // Escape (the Android back button) is ignored in the "Level 1" scene and acts only in
        // MainMenu while level selection is hidden: it closes an open settings panel, otherwise it
        // toggles the quit dialog through Quit.
        if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName != "Level 1")
        {
            if (Application.loadedLevelName == "MainMenu" && !levelselectionpanel.activeInHierarchy)
            {
                if (!soundSetting.activeInHierarchy)
                {
                    Quit();
                }
                else if (soundSetting.activeInHierarchy)
                {
                    soundSetting.SetActive(false);
                    OnMenuUI();
                }
            }
        }



        // Mirrors "SelectedCar" onto s1-s3 every frame; values other than 1-3 leave them as they
        // were.
        if (PlayerPrefs.GetInt("SelectedCar") == 1)
        {

            s1.SetActive(true);
            s2.SetActive(false);
            s3.SetActive(false);

        }

        else if (PlayerPrefs.GetInt("SelectedCar") == 2)
        {

            s1.SetActive(false);
            s2.SetActive(true);
            s3.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 3)
        {

            s1.SetActive(false);
            s2.SetActive(false);
            s3.SetActive(true);
        }
    }

    /// <summary>
    /// The first call sets the flag to 1 and later calls only print; nothing here turns it back to
    /// 0.
    /// </summary>
    public void OnclickRemoveads()
    {


        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            PlayerPrefs.SetInt("removeads", 1);
        }
        else
        {
            print("ads already removed");
        }

    }

    /// <summary>
    /// Opens settings only when they are not already open, hiding the main menu; the banner is
    /// requested only while ads are not removed.
    /// </summary>
    public void Setting()
    {
        if (!soundSetting.activeInHierarchy)
        {
            soundSetting.SetActive(true);
            mainmenu.SetActive(false);
            if (PlayerPrefs.GetInt("removeads") == 0)
            {
                AdsManager.Instance.showBanner();
            }
        }
    }
    public void ShowRewardGame()
    {
        Debug.LogError("RewardAds");
        AdsManager.Instance.showRewardedUnity();
    }
    /// <summary>
    /// Leaves the revive offer and returns to DeadTrigger's failure panel.
    /// </summary>
    public void respawncross()
    {
        DeadTrigger.instance.levelfailed.SetActive(true);
        watchvideo.SetActive(false);
    }

    /// <summary>
    /// Hides the banner whether or not Setting showed one.
    /// </summary>
    public void SettingCross()
    {
        OnMenuUI();
        soundSetting.SetActive(false);
        AdsManager.Instance.hideBanner();
    }

    public void QuitCross()
    {
        QuitDialog.SetActive(false);
        OnMenuUI();
        AdsManager.Instance.hideBanner();
    }

    /// <summary>
    /// Resets timeScale because it persists across loads and a restart from the pause panel would
    /// otherwise carry the 0 set by Pause; Start in the reloaded scene also sets it to 1.
    /// </summary>
    public void Restart()
    {
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
        AdsManager.Instance.hideBanner();

    }

    /// <summary>
    /// Setting timeScale to 0 halts physics, scaled-time movement such as HurdleMove, and Invoke
    /// timers such as the near-miss hide until Resume sets it back to 1. Banner and pause ads are
    /// requested only while "removeads" is 0.
    /// </summary>
    public void Pause()
    {
        Timer.SetActive(false);
        gamepause.SetActive(true);
        gameplay.SetActive(false);
        if (PlayerPrefs.GetString("music") == string.Empty || PlayerPrefs.GetString("music") == "on")
        {
            Debug.Log("on pause music of ");

        }
        Time.timeScale = 0;

        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.showBanner();
            AdsManager.Instance.Levelpaused();
        }
        Debug.Log("pause ads printed");

    }

    /// <summary>
    /// Restores the HUD objects that Pause hid and re-enables every IHL object; the banner is
    /// hidden regardless of the ad flag.
    /// </summary>
    public void Resume()
    {
        gameplay.SetActive(true);
        Timer.SetActive(true);
        gamepause.SetActive(false);

        Time.timeScale = 1;
        TurnIHLON();
        OnMenuUI();
        AdsManager.Instance.hideBanner();

    }

    /// <summary>
    /// With Updatee false it swaps the main panel for the store and car selection; with it true it
    /// hands off to UIManager's level selection.
    /// </summary>
    public void Play()
    {
        if (!Updatee)
        {
            main.SetActive(false);
            store.SetActive(true);
            StoreManager.instance.carSeletion.SetActive(true);
            menupanel.SetActive(false);

        }
        else if (Updatee)
        {
            UIManager.instance.SelectLevel();
        }
    }

    
    /// <summary>
    /// Sets "Mode" to 1 and both static flags before loading build index 1, so scripts in that
    /// scene can read them; the banner is shown here without checking "removeads".
    /// </summary>
    public void NextLevelButton()
    {
        nextpressed = true;
        PlayerPrefs.SetInt("Mode", 1);
        PlayerPrefs.Save();
        modeselection = true;
        Application.LoadLevel(1);

        AdsManager.Instance.showBanner();
        print("level selection ADS printed");
        
    }

    public void backtomenu()
    {
        levelselectionpanel.SetActive(false);
    }
    public void backtomain()
    {
        soundSetting.SetActive(false);
        OnMenuUI();
    }
    public void Playy()
    {
        Application.LoadLevel("Splash");
    }

    public void Home()
    {
        Application.LoadLevel("MainMenu");
        AdsManager.Instance.hideBanner();
    }

    public void Exit()
    {
        Application.Quit();
    }

    /// <summary>
    /// Toggles the quit dialog: it opens only when neither the dialog nor the store is showing, and
    /// closes when it is open. With the store showing and the dialog hidden, a call does nothing.
    /// </summary>
    public void Quit()
    {
        if (!QuitDialog.activeInHierarchy && !store.activeInHierarchy)
        {
            QuitDialog.SetActive(true);
            OffMenuUI();
            mainmenu.SetActive(false);
            StoreManager.instance.carSeletion.SetActive(false);
            if (PlayerPrefs.GetInt("removeads") == 0)
            {
                AdsManager.Instance.showBanner();
                AdsManager.Instance.Levelquit();
            }
            Debug.Log("show quit ads");
        }
        else if (QuitDialog.activeInHierarchy)
        {
            QuitDialog.SetActive(false);
            OnMenuUI();
            mainmenu.SetActive(true);
            AdsManager.Instance.hideBanner();
            Debug.Log("hide quit ads");
        }
    }

    public void OffMenuUI()
    {
        foreach (GameObject _MenuUI in MenuUI)
        {   
        }
    }

    /// <summary>
    /// Activates mainmenu once per MenuUI entry; the effect is the same for one or many entries,
    /// but an empty MenuUI array leaves mainmenu untouched.
    /// </summary>
    public void OnMenuUI()
    {
        foreach (GameObject _MenuUI in MenuUI)
        {

            mainmenu.SetActive(true);
        }
    }

    /// <summary>
    /// Flips the icon pair and saves the new state; soundsContainer itself is switched by Update
    /// from the saved pref on the next frame. If neither icon is active, nothing changes.
    /// </summary>
    public void Sound()
    {



        if (sound[0].activeInHierarchy)
        {
            sound[0].SetActive(false);
            sound[1].SetActive(true);
            PlayerPrefs.SetString("sound", "on");
            trainHornSoundContainer.GetComponent<AudioSource>().volume = 1;
            PlayerPrefs.Save();
        }

        else if (sound[1].activeInHierarchy)
        {
            sound[1].SetActive(false);
            sound[0].SetActive(true);
            PlayerPrefs.SetString("sound", "off");
            trainHornSoundContainer.GetComponent<AudioSource>().volume = 0;
            PlayerPrefs.Save();
        }

    }

    /// <summary>
    /// Only musicContainer is set here; musicContainer1 picks up the new pref on the next Update.
    /// </summary>
    public void Music()
    {



        if (music[0].activeInHierarchy)
        {
            music[0].SetActive(false);
            music[1].SetActive(true);
            PlayerPrefs.SetString("music", "on");
            PlayerPrefs.Save();
            musicContainer.GetComponent<AudioSource>().volume = 1;

        }

        else if (music[1].activeInHierarchy)
        {
            music[1].SetActive(false);
            music[0].SetActive(true);
            PlayerPrefs.SetString("music", "off");
            PlayerPrefs.Save();
            musicContainer.GetComponent<AudioSource>().volume = 0;

        }

    }

    /// <summary>
    /// Each call adds one, shows the count and raises "highMiss" when the count reaches or passes
    /// it. Example: with highMiss 4, reaching 4 passes 4 &gt;= 4 and rewrites the same value;
    /// reaching 5 makes the high 5.
    /// </summary>
    public void EnableNearMiss()
    {
        NearMissAnimation.SetActive(true);

        nearMiss++;

        PlayerPrefs.SetInt("Miss", nearMiss);
        nearMissText.text = "Near Miss: " + nearMiss;

        if (PlayerPrefs.GetInt("Miss") >= PlayerPrefs.GetInt("highMiss"))
        {
            HighNearMissText.text = "High Near Miss: " + PlayerPrefs.GetInt("Miss");
            PlayerPrefs.SetInt("highMiss", PlayerPrefs.GetInt("Miss"));
        }

        // Hides the popup after one second of scaled time; each near miss schedules its own hide,
        // so the hide from an earlier miss can close the popup for a later one.
        Invoke("DisableNearMiss", 1);
    }

    public void DisableNearMiss()
    {
        NearMissAnimation.SetActive(false);

    }

    public void TurnIHLOFF()
    {
        foreach (GameObject _IHL in IHL)
        {
            _IHL.SetActive(false);
        }

    }

    public void TurnIHLON()
    {
        foreach (GameObject _IHL in IHL)
        {
            _IHL.SetActive(true);
        }

    }
    /// <summary>
    /// Left sets a flag that only Start clears, so Right shows madeby only after Left has been
    /// pressed at least once in this scene.
    /// </summary>
    public void Left()
    {
        left = true;

    }
    public void Right()
    {
        if (left == true)
        {
            madeby.SetActive(true);
        }
    }

    /// <summary>
    /// Both hide madeby without clearing left, so a later Right on its own shows it again.
    /// </summary>
    public void LeftFalse()
    {
        madeby.SetActive(false);
    }
    public void RightFalse()
    {
        madeby.SetActive(false);
    }

    /// <summary>
    /// Passes a title and a store link to SocialNetworks for the platform share sheet.
    /// </summary>
    public void Share()
    {
       

        SocialNetworks.ShareURL("Marvelous Highway Car Stunts", " https://play.google.com/store/apps/details?id=com.example.marvelous.highway.car.stunts ");
       
    }

    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
    }

    public void rateus()
    {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.marvelous.highway.cars.stunt&hl=en");
            
    }

   
}
