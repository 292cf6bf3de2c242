/*
 * Handles the player's trigger volumes and collisions during a level: it counts ramps, shows stop
 * markers, keeps the last checkpoint and decides between failure, a second chance by video, and
 * completion. Hitting a hurdle opens the watch-video panel and starts respawn, which after five
 * real-time seconds hides that panel and calls levelend, unless onvideocomplete has already hidden
 * it and resumed play. levelend and passlevel each check the other outcome's panel, so the panel
 * shown first blocks the other. Exiting the finish trigger calls passlevel and stores unlock keys
 * in PlayerPrefs, chosen by the stored "Level" value. Both outcomes queue StopGame, and ads are
 * requested only while "removeads" is 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;

public class DeadTrigger : MonoBehaviour
{
    public bool isTrainCollided = false;
    /// <summary>
    /// Holds the handle of the respawn coroutine started by the latest hurdle hit.
    /// </summary>
    private Coroutine lastroutine;
    public GameObject levelfailed, levelComplete;
    private GameObject checkpoint;
    [HideInInspector]
    private GameObject hurdel;
    /// <summary>
    /// Set when a "Wall" trigger is entered and cleared only in Start.
    /// </summary>
    public bool Entered;
    /// <summary>
    /// Set by onvideocomplete and cleared by novideo and by the next hurdle hit. While it is true,
    /// respawn and CheckTime leave the failure path alone.
    /// </summary>
    bool iswatchvideocompleted = false;
    public GameObject levelName;
    public int i;
    public GameObject stop, stop1, stop2;
    public GameObject fireworks;
    public GameObject Cemara;



    Transform PlayerTemp;

    public Text jumpOverText;
    public int jumpOverCount;

    public Text dollarstxt;
    public int dollarscount;

    public Text ramptext;
    /// <summary>
    /// Static, so it is shared by every DeadTrigger and keeps its value across a scene reload until
    /// Start resets it to 1.
    /// </summary>
    public static int rampcount;

    /// <summary>
    /// Blocks a second hurdle hit from starting another respawn wait while one is pending. Cleared
    /// by levelend when it shows failure and by onvideocomplete.
    /// </summary>
    bool once = false;
    private bool doit = false;
    private Quaternion rotationw;

    public GameObject RespawnPanel;
    /// <summary>
    /// Hides the respawn panel and returns the game to normal speed.
    /// </summary>
    void resumegame()
    {
        RespawnPanel.SetActive(false);
        Time.timeScale = 1;
    }


    public static DeadTrigger instance = null;

    /// <summary>
    /// The first DeadTrigger to wake becomes the shared instance. Any later one leaves it unchanged
    /// but still runs its own callbacks.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

    }

    // Use this for initialization
    void Start()
    {
        once = false;
        doit = false;
        // Parents the camera to the object tagged "Player" so it follows the player. Start needs
        // such an object in the scene, or the Find calls return null and these lines throw.
        Cemara.transform.parent = GameObject.FindGameObjectWithTag("Player").transform;
        // Ramp numbering starts at 1, not 0, so the first ramp reads as "1/N" before any ramp
        // trigger is entered.
        rampcount = 1;
        PlayerTemp = GameObject.FindGameObjectWithTag("Player").transform;
        i = GameManager.instance.LevelNum;
        Entered = false;
        isTrainCollided = false;
    }
    void Update()
    {

    }

    /// <summary>
    /// Writes "rampcount/total", with the total chosen by the loaded scene's name. For example, in
    /// "Level 2" after two ramp triggers, rampcount is 3 and the text reads "3/5". A scene name
    /// that matches no branch leaves the text unchanged.
    /// </summary>
    public void ramptextshow()
    {
        if (Application.loadedLevelName == "Level 1")
        {

            Debug.Log("Ramp coount comngg oneone 9d");
            ramptext.text = rampcount + "/3";

        }
        else if (Application.loadedLevelName == "Level 2")
        {
            Debug.Log("Ramp coount comngg two two 9d");
            ramptext.text = rampcount + "/5";
        }
        else if (Application.loadedLevelName == "Level 3")
        {
            Debug.Log("Ramp coount comngg 33");
            ramptext.text = rampcount + "/6";

        }
        else if ((Application.loadedLevelName == "Level 4" || GameManager.instance.LevelNum == 4))
        {
            Debug.Log("Ramp coount comngg 44444444444444444  9d");
            ramptext.text = rampcount + "/7";
        }
        else if (Application.loadedLevelName == "Level 5")
        {
            Debug.Log("Ramp coount comngg 99999999999d");
            ramptext.text = rampcount + "/8";

        }
        else if (Application.loadedLevelName == "Level 6")
        {

            ramptext.text = rampcount + "/9";

        }
        else if (Application.loadedLevelName == "Level 7")
        {
            ramptext.text = rampcount + "/10";

        }
        else if (Application.loadedLevelName == "Level 8")
        {
            ramptext.text = rampcount + "/11";

        }
        else if (Application.loadedLevelName == "Level 9")
        {
            ramptext.text = rampcount + "/12";

        }
        else if (Application.loadedLevelName == "Level 10")
        {
            ramptext.text = rampcount + "/13";

        }
        else if (Application.loadedLevelName == "Level 11")
        {
            // Scenes 11 to 20 repeat the totals of scenes 1 to 10 in the same order.
            ramptext.text = rampcount + "/3";

        }
        else if (Application.loadedLevelName == "Level 12")
        {
            ramptext.text = rampcount + "/5";
            Debug.Log("level 12 ramp");
        }
        else if (Application.loadedLevelName == "Level 13")
        {
            ramptext.text = rampcount + "/6";

        }
        else if (Application.loadedLevelName == "Level 14")
        {
            ramptext.text = rampcount + "/7";

        }
        else if (Application.loadedLevelName == "Level 15")
        {

            ramptext.text = rampcount + "/8";

        }
        else if (Application.loadedLevelName == "Level 16")
        {

            ramptext.text = rampcount + "/9";


        }
        else if (Application.loadedLevelName == "Level 17")
        {
            ramptext.text = rampcount + "/10";


        }
        else if (Application.loadedLevelName == "Level 18")
        {
            ramptext.text = rampcount + "/11";

        }
        else if (Application.loadedLevelName == "Level 19")
        {
            ramptext.text = rampcount + "/12";

        }
        else if (Application.loadedLevelName == "Level 20")
        {
            ramptext.text = rampcount + "/13";


        }
    }
    /// <summary>
    /// Waits on realtimeSinceStartup, so the delay lasts anidelay real seconds whatever
    /// Time.timeScale is set to.
    /// </summary>
    IEnumerator respawn(float anidelay)
    {
        // The flag is read only once, before the wait. A video finished during the wait is still
        // caught by the activeSelf test below, because onvideocomplete hides the panel.
        if (!iswatchvideocompleted)
        {
            float pauseEndTime = Time.realtimeSinceStartup + anidelay;

            while (Time.realtimeSinceStartup < pauseEndTime)
            {
                yield return 0;
            }

            Debug.Log("hide");
            // Fails the level only if the panel is still open. novideo and onvideocomplete both
            // close it first, so after either of them this coroutine ends without doing anything.
            if (GameManager.instance.watchvideo.activeSelf == true)
            {
                GameManager.instance.watchvideo.SetActive(false);

                levelend();
            }
            Debug.Log("level faileds ads");
        }
    }

    /// <summary>
    /// Does the same as novideo but leaves iswatchvideocompleted as it is.
    /// </summary>
    void watchvideocall()
    {

        // The panel must be hidden before levelend, because levelend does nothing while it is
        // visible.
        GameManager.instance.watchvideo.SetActive(false);
        levelend();

        Debug.Log("level faileds ads");



    }

    /// <summary>
    /// Closes the second-chance offer and fails the level. It clears the flag, so a later respawn
    /// or CheckTime would go down the failure path.
    /// </summary>
    public void novideo()
    {

        GameManager.instance.watchvideo.SetActive(false);

        levelend();

        Debug.Log("level faileds ads");
        iswatchvideocompleted = false;

    }

    /// <summary>
    /// Shows the failure panel only when neither the completion panel nor the watch-video panel is
    /// visible. Every caller that hides the watch-video panel does so before it calls this.
    /// </summary>
    public void levelend()
    {
        if (!levelComplete.activeSelf && !GameManager.instance.watchvideo.activeSelf)
        {
            levelfailed.SetActive(true);
            // Invoke counts scaled time, so the freeze comes 3 game seconds later. At a timeScale
            // of 0.3 set by the gameover path, that is 10 real seconds.
            Invoke("StopGame", 3f);
            // Re-arms hurdle handling. OnCollisionEnter still ignores hurdles while the failure
            // panel is visible.
            once = false;


            if ((PlayerPrefs.GetInt("removeads") == 0))

            {
                AdsManager.Instance.showBanner();
                AdsManager.Instance.levelfailed();
            }
        }



    }


    /// <summary>
    /// Does nothing once the failure panel is showing, so a level already lost can't also be
    /// passed.
    /// </summary>
    public void passlevel()
    {
        if (!levelfailed.activeSelf)
        {
            levelComplete.SetActive(true);
            GameManager.instance.gameplay.SetActive(false);
            // Slows the game to 0.4 speed. The 3-second StopGame delay below counts scaled time,
            // so the freeze comes after 7.5 real seconds.
            Time.timeScale = 0.4f;
            Invoke("StopGame", 3f);
            // Pays out cash on every call that gets past the failure check.
            StoreManager.instance.AddCash();

            if ((PlayerPrefs.GetInt("removeads") == 0))

            {
                AdsManager.Instance.Levelcomplete();
                AdsManager.Instance.showBanner();
            }



            Debug.Log("level complete ads");
        }

    }


    /// <summary>
    /// Turns the camera object off again. It is scheduled by the "camera" trigger.
    /// </summary>
    public void stopcam()
    {
        Cemara.SetActive(false);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "ramp1")
        {
            Debug.Log("Count" + rampcount);
            // Each ramp trigger entered moves the counter up by one. The text changes only when
            // ramptextshow is called.
            rampcount++;

        }

        if (other.gameObject.tag == "Wall")
        {
            print("Enter: " + other.gameObject.name);
            Entered = true;
        }

        if (other.gameObject.tag == "camera")
        {

            Cemara.SetActive(true);
            // Shows the camera for 2 game seconds, after which stopcam turns it off.
            Invoke("stopcam", 2f);
        }
    }
    void OnTriggerExit(Collider other)
    {
        // Set on exit from the demo train trigger and never cleared after Start.
        if (other.gameObject.tag == "DemoTrainCollider")
        {
            isTrainCollided = true;
        }
        // The stop markers appear when the player leaves the matching trigger, not on entry.
        if (other.gameObject.tag == "stop")
        {
            stop.SetActive(true);
        }
        if (other.gameObject.tag == "stop1")
        {
            stop1.SetActive(true);
        }
        if (other.gameObject.tag == "stop2")
        {
            stop2.SetActive(true);
        }

        // The "Level" key picks which unlock keys to write once the finish trigger is exited. Each
        // level N from 1 to 10 sets UnlockLevel2 through UnlockLevelN+1 along with Survival. Level
        // 10 stops at UnlockLevel10. A failed level writes none of them.
        if (levelfailed.activeSelf)
        {
            return;
        }
        // These branches are checked on every trigger exit, but only a "levelcomplete" tag acts.
        // passlevel runs before the keys are written.
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                PlayerPrefs.SetInt("Survival", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 2)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                PlayerPrefs.SetInt("UnlockLevel3", 3);
                PlayerPrefs.SetInt("Survival", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 3)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                PlayerPrefs.SetInt("UnlockLevel3", 3);
                PlayerPrefs.SetInt("UnlockLevel4", 4);
                PlayerPrefs.SetInt("Survival", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 4)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                PlayerPrefs.SetInt("UnlockLevel3", 3);
                PlayerPrefs.SetInt("UnlockLevel4", 4);
                PlayerPrefs.SetInt("UnlockLevel5", 5);
                PlayerPrefs.SetInt("Survival", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 5)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                PlayerPrefs.SetInt("UnlockLevel3", 3);
                PlayerPrefs.SetInt("UnlockLevel4", 4);
                PlayerPrefs.SetInt("UnlockLevel5", 5);
                PlayerPrefs.SetInt("UnlockLevel6", 6);
                PlayerPrefs.SetInt("Survival", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 6)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                PlayerPrefs.SetInt("UnlockLevel3", 3);
                PlayerPrefs.SetInt("UnlockLevel4", 4);
                PlayerPrefs.SetInt("UnlockLevel5", 5);
                PlayerPrefs.SetInt("UnlockLevel6", 6);
                PlayerPrefs.SetInt("UnlockLevel7", 7);
                PlayerPrefs.SetInt("Survival", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 7)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                PlayerPrefs.SetInt("UnlockLevel3", 3);
                PlayerPrefs.SetInt("UnlockLevel4", 4);
                PlayerPrefs.SetInt("UnlockLevel5", 5);
                PlayerPrefs.SetInt("UnlockLevel6", 6);
                PlayerPrefs.SetInt("UnlockLevel7", 7);
                PlayerPrefs.SetInt("UnlockLevel8", 8);
                PlayerPrefs.SetInt("Survival", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 8)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                PlayerPrefs.SetInt("UnlockLevel3", 3);
                PlayerPrefs.SetInt("UnlockLevel4", 4);
                PlayerPrefs.SetInt("UnlockLevel5", 5);
                PlayerPrefs.SetInt("UnlockLevel6", 6);
                PlayerPrefs.SetInt("UnlockLevel7", 7);
                PlayerPrefs.SetInt("UnlockLevel8", 8);
                PlayerPrefs.SetInt("UnlockLevel9", 9);
                PlayerPrefs.SetInt("Survival", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 9)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                PlayerPrefs.SetInt("UnlockLevel3", 3);
                PlayerPrefs.SetInt("UnlockLevel4", 4);
                PlayerPrefs.SetInt("UnlockLevel5", 5);
                PlayerPrefs.SetInt("UnlockLevel6", 6);
                PlayerPrefs.SetInt("UnlockLevel7", 7);
                PlayerPrefs.SetInt("UnlockLevel8", 8);
                PlayerPrefs.SetInt("UnlockLevel9", 9);
                PlayerPrefs.SetInt("UnlockLevel10", 10);
                PlayerPrefs.SetInt("Survival", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 10)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                PlayerPrefs.SetInt("UnlockLevel3", 3);
                PlayerPrefs.SetInt("UnlockLevel4", 4);
                PlayerPrefs.SetInt("UnlockLevel5", 5);
                PlayerPrefs.SetInt("UnlockLevel6", 6);
                PlayerPrefs.SetInt("UnlockLevel7", 7);
                PlayerPrefs.SetInt("UnlockLevel8", 8);
                PlayerPrefs.SetInt("UnlockLevel9", 9);
                PlayerPrefs.SetInt("UnlockLevel10", 10);
                PlayerPrefs.SetInt("Survival", 1);
                PlayerPrefs.Save();
            }
        }

        //for Stunt
        if (PlayerPrefs.GetInt("Level") == 11)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                Debug.LogError("next level unlock");
                PlayerPrefs.SetInt("Stunt", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 12)
        {
            Debug.LogError("level 12 selected");

            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                PlayerPrefs.SetInt("UnlockLevel13", 13);
                PlayerPrefs.SetInt("Stunt", 1);
                PlayerPrefs.Save();
            }


        }
        else if (PlayerPrefs.GetInt("Level") == 13)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                PlayerPrefs.SetInt("UnlockLevel13", 13);
                PlayerPrefs.SetInt("UnlockLevel14", 14);
                Debug.LogError("level 14 unlock done");
                PlayerPrefs.SetInt("Stunt", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 14)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                PlayerPrefs.SetInt("UnlockLevel13", 13);
                PlayerPrefs.SetInt("UnlockLevel14", 14);
                PlayerPrefs.SetInt("UnlockLevel15", 15);
                PlayerPrefs.SetInt("Stunt", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 15)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                PlayerPrefs.SetInt("UnlockLevel13", 13);
                PlayerPrefs.SetInt("UnlockLevel14", 14);
                PlayerPrefs.SetInt("UnlockLevel15", 15);
                PlayerPrefs.SetInt("UnlockLevel16", 16);
                PlayerPrefs.SetInt("Stunt", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 16)
        {
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                PlayerPrefs.SetInt("UnlockLevel13", 13);
                PlayerPrefs.SetInt("UnlockLevel14", 14);
                PlayerPrefs.SetInt("UnlockLevel15", 15);
                PlayerPrefs.SetInt("UnlockLevel16", 16);
                PlayerPrefs.SetInt("UnlockLevel17", 17);
                PlayerPrefs.SetInt("Stunt", 1);
                PlayerPrefs.Save();
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 17)
        {
            Debug.LogError("level 17 selected");


            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                PlayerPrefs.SetInt("UnlockLevel13", 13);
                PlayerPrefs.SetInt("UnlockLevel14", 14);
                PlayerPrefs.SetInt("UnlockLevel15", 15);
                PlayerPrefs.SetInt("UnlockLevel16", 16);
                PlayerPrefs.SetInt("UnlockLevel17", 17);
                PlayerPrefs.SetInt("UnlockLevel18", 18);
                PlayerPrefs.SetInt("Stunt", 1);
                PlayerPrefs.Save();
            }


        }
        else if (PlayerPrefs.GetInt("Level") == 18)
        {
            Debug.LogError("level 18 selected");
            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                PlayerPrefs.SetInt("UnlockLevel13", 13);
                PlayerPrefs.SetInt("UnlockLevel14", 14);
                PlayerPrefs.SetInt("UnlockLevel15", 15);
                PlayerPrefs.SetInt("UnlockLevel16", 16);
                PlayerPrefs.SetInt("UnlockLevel17", 17);
                PlayerPrefs.SetInt("UnlockLevel18", 18);
                PlayerPrefs.SetInt("UnlockLevel19", 19);
                PlayerPrefs.SetInt("Stunt", 1);
                PlayerPrefs.Save();
            }


        }
        else if (PlayerPrefs.GetInt("Level") == 19)
        {
            Debug.LogError("level 19 selected");

            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                PlayerPrefs.SetInt("UnlockLevel13", 13);
                PlayerPrefs.SetInt("UnlockLevel14", 14);
                PlayerPrefs.SetInt("UnlockLevel15", 15);
                PlayerPrefs.SetInt("UnlockLevel16", 16);
                PlayerPrefs.SetInt("UnlockLevel17", 17);
                PlayerPrefs.SetInt("UnlockLevel18", 18);
                PlayerPrefs.SetInt("UnlockLevel19", 19);
                PlayerPrefs.SetInt("UnlockLevel20", 20);
                PlayerPrefs.SetInt("Stunt", 1);
                PlayerPrefs.Save();
            }



        }
        else if (PlayerPrefs.GetInt("Level") == 20)
        {
            Debug.LogError("level 10 selected");

            if (other.gameObject.tag == "levelcomplete")
            {
                passlevel();
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                PlayerPrefs.SetInt("UnlockLevel13", 13);
                PlayerPrefs.SetInt("UnlockLevel14", 14);
                PlayerPrefs.SetInt("UnlockLevel15", 15);
                PlayerPrefs.SetInt("UnlockLevel16", 16);
                PlayerPrefs.SetInt("UnlockLevel17", 17);
                PlayerPrefs.SetInt("UnlockLevel18", 18);
                PlayerPrefs.SetInt("UnlockLevel19", 19);
                PlayerPrefs.SetInt("UnlockLevel20", 20);
                PlayerPrefs.SetInt("Stunt", 1);
                PlayerPrefs.Save();
            }


        }


    }

    void OnCollisionEnter(Collision other)
    {
        // Acts only on the first hurdle hit while the failure panel is hidden. The once flag keeps
        // repeated contacts with the same hurdle from starting more respawn waits.
        if (other.gameObject.tag == "hurdel" && !levelfailed.activeSelf && !once)
        {
            // Stores the hurdle's parent, not the collider's own object, so the whole hurdle can
            // be hidden later. The collider needs a parent here, or this line throws.
            hurdel = other.transform.parent.gameObject;

            print("ok: " + hurdel.name);
            Debug.LogError("collied with hurdel");
            GameManager.instance.watchvideo.SetActive(true);
            GameManager.instance.gameplay.SetActive(false);


            // Clears the flag so respawn takes its failure path unless a video is finished during
            // the 5-second wait.
            iswatchvideocompleted = false;
            lastroutine = StartCoroutine(respawn(5f));

            once = true;
        }

        if (other.gameObject.tag == "checkPoint")
        {
            print("ok: " + other.gameObject.name);
            // Keeps the most recent checkpoint touched. Each later checkpoint replaces it.
            checkpoint = other.gameObject;
        }
        if (other.gameObject.tag == "gameover")
        {
            // Slow motion before the freeze. levelend may also queue StopGame; both calls only set
            // timeScale to 0.
            Time.timeScale = 0.3f;
            GameManager.instance.gameplay.SetActive(false);
            // If the watch-video panel is open at this moment, levelend does nothing and the
            // failure panel stays hidden.
            levelend();
            Debug.Log("level failed ads printed");
            Invoke("StopGame", 3f);

        }
    }

    /// <summary>
    /// Does the same as the end of respawn, but at once and without checking whether the panel is
    /// open.
    /// </summary>
    void CheckTime()
    {

        Debug.LogError("Entered");

        if (iswatchvideocompleted)
        {

        }
        else
        {

            GameManager.instance.watchvideo.SetActive(false);

            levelend();

            Debug.LogError("Entered2");
        }


    }








    public void reloadlevel()
    {
        // Reloads the current scene by index. Start then resets the static ramp counter.
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Freezes the game. Invoke, coroutines and Update keep being called, but physics and scaled
    /// timers stop.
    /// </summary>
    void StopGame()
    {
        Time.timeScale = 0;
    }

    /// <summary>
    /// Like StopGame, but it skips the freeze once the video has been watched.
    /// </summary>
    void stop_game()
    {
        if (!iswatchvideocompleted)
        {
            Time.timeScale = 0;
        }
    }

    /// <summary>
    /// Grants the second chance. It hides the failure and watch-video panels, turns gameplay back
    /// on and hides the struck hurdle. Hiding the watch-video panel is what stops a pending respawn
    /// from failing the level.
    /// </summary>
    public void onvideocomplete()
    {
        iswatchvideocompleted = true;
        levelfailed.SetActive(false);
        // Normal speed comes back 2 game seconds later, counted at whatever timeScale is current.
        Invoke("TimeUpdate", 2f);
        GameManager.instance.watchvideo.SetActive(false);
        GameManager.instance.gameplay.SetActive(true);
        // Reads hurdel through the player's own DeadTrigger, so the hurdle hidden is the one
        // stored by that component's last hurdle hit.
        GameManager.instance.player.GetComponent<DeadTrigger>().hurdel.SetActive(false);

        // Allows the next hurdle hit to start the same cycle again.
        once = false;
    }

    void TimeUpdate()
    {
        // Restores normal speed after a completed video. Scheduled only by onvideocomplete.
        Time.timeScale = 1f;

    }
}
