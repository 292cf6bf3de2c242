/*
 * Places the three start cars at random depths when Level 1 or Level 2 loads, and enables the ramp
 * button only once a saved "demo" flag reads "played". It keeps the first instance as a shared
 * reference, picks a fresh random spawn delay every frame, and offers reset and camera calls that
 * clear the ramp flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hurdle_Generator : MonoBehaviour
{

	public static Hurdle_Generator instance;
	public bool RampPressed;
	public GameObject RampPanal;
	public GameObject RestPanel;
	public GameObject Train;
	GameObject biker;
	int randHurdle;
	public bool isReseted;
	public GameObject[] hurdles;          
	public GameObject ramp;       
	public Vector3 spawnValues;
	public Transform spawnPos1;
	public Transform spawnPos2;
	public Transform bike;
	public GameObject RampGeneratorImage;
	public bool Ramping;
	public float spawnWait;                 
	public float spawnMostWait;               
	public float spawnLeastWait;               
	public int startWait;                    
	public bool stop;                       
	public bool rampPressed;
	public GameObject RampImage;
	public GameObject[] StartCars;
	public GameObject[] StartCarsPos;
	public float HurdleDestroyTime;


	// Use this for initialization
	void Awake ()
	{
		// Each start car keeps a fixed x and y, and its z is drawn between a pair of marker
		// objects. Car 0 uses markers 0 and 1, car 1 uses markers 2 and 3, and car 2 uses markers
		// 4 and 5. StartCars therefore needs at least three entries and StartCarsPos at least six.
		if (Application.loadedLevelName == "Level 1" ||Application.loadedLevelName == "Level 2") {
			StartCars [0].transform.position = new Vector3 (-76.4f, -3.5f, Random.Range (StartCarsPos [0].transform.position.z, StartCarsPos [1].transform.position.z));
			StartCars [1].transform.position = new Vector3 (-85f, -3.5f, Random.Range (StartCarsPos [2].transform.position.z, StartCarsPos [3].transform.position.z));
			StartCars [2].transform.position = new Vector3 (-95f, -3.5f, Random.Range (StartCarsPos [4].transform.position.z, StartCarsPos [5].transform.position.z));

		}

		// Only the first Hurdle_Generator to wake becomes instance. Later copies keep running but
		// are not reachable through it.
		if (instance == null) {
			instance = this;
		}
		// Looks up the scene object by the exact name "car", and biker is null if no object has
		// that name.
		biker = GameObject.Find ("car");
	}

	void Start ()
	{
		RampPressed = false;
		rampPressed = false;
		isReseted = false;
		// Any other stored value, including a missing key, leaves the ramp button disabled.
		if (PlayerPrefs.GetString ("demo") == "played") {
			RampImage.GetComponent<Button> ().enabled = true;
		} else {
		
			RampImage.GetComponent<Button> ().enabled = false;
		}
		Ramping = false;
	}

	void Update ()
	{ 
		// spawnWait is re-rolled every frame within spawnLeastWait to spawnMostWait, so a reader
		// gets a new value each frame.
		spawnWait = Random.Range (spawnLeastWait, spawnMostWait);	
		if (Application.platform == RuntimePlatform.WindowsEditor && Input.GetKeyDown (KeyCode.Space)) {
		}
	} 

	public void RestBike ()
	{

		RampPressed = false;
		rampPressed = false;
	
		// Needs Demo.instance to be set. Making the bike's Rigidbody kinematic freezes it in place
		// before the reset panel appears.
		Demo.instance.Bike.GetComponent<Rigidbody> ().isKinematic = true;
		RestPanel.SetActive (true);


	}

	public void CameraSwitchBack ()
	{

		rampPressed = false;
	}

}
