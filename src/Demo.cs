using UnityEngine;

/// <summary>
/// Runs the first-play tilt tutorial and turns off the demo collider once the demo is over.
/// </summary>
public class Demo : MonoBehaviour
{

    public static Demo instance;
    public GameObject tiltDemo;
    public GameObject Bike;
    public GameObject RampDemo;
    public bool demo;
    public GameObject demoCollider;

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
       
       // Only the string "played" disables the demo. Otherwise the inspector value of demo
       // decides. RampDemoDisable writes it when the tutorial ends.
       if (PlayerPrefs.GetString("demo") == "played")
        {
            demo = false;
        }

        
            if(demo)
        {
            // Shows the tilt hint from 2 to 6 scaled seconds after the scene starts.
            Invoke("TitltDemoEnable", 2f);
            Invoke("TitltDemoDisable", 6f);
        }else if(!demo)
        {
            
        }

    }


    // Update is called once per frame
    void Update()
    {
               if (!demo)
        {
                        // This is re-applied every frame while demo is false. GetComponent throws
                        // if demoCollider has no BoxCollider.
                        demoCollider.GetComponent<BoxCollider>().enabled = false;

        }
    }



    public void TitltDemoEnable()
    {
        tiltDemo.SetActive(true);
    }

    public void TitltDemoDisable()
    {
        tiltDemo.SetActive(false);
    }

    public void RampDemoDisable()
    {
        RampDemo.SetActive(false);
        PlayerPrefs.SetString("demo", "played");
    }


}
