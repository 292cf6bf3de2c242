using UnityEngine;

public class ramp : MonoBehaviour
{
	public WheelCollider fl, fl2, fl3;

	public Transform C1, C2, C3;
	public GameObject koi;

	float rampDelay;
	float lastRampTime;
	bool isRamp;

	public static ramp instance;
	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () 
	{
		lastRampTime = Time.time;
		rampDelay = 6;	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While A is held down, a ramp is placed once rampDelay seconds have passed since the last one.
		if (Input.GetKey (KeyCode.A) && Time.time - lastRampTime > rampDelay) {

			rampGenrator ();
		}
	}

	/// <summary>
	/// Places a ramp at the selected car's point, but only while that car's wheel is touching
	/// something tagged Ground.
	/// </summary>
	public void rampGenrator()
	{
		WheelHit hit;

		// SelectedCar 1, 2 and 3 pair with wheels fl, fl2 and fl3 and points C1, C2 and C3. Any
		// other value places nothing.
		if (PlayerPrefs.GetInt ("SelectedCar") == 1) {
		
			if (fl.GetGroundHit (out hit) && hit.collider.tag == "Ground") {
				Instantiate (koi, C1.position, C1.rotation);

				lastRampTime = Time.time;
			}
		}
		WheelHit hit2;

		if (PlayerPrefs.GetInt ("SelectedCar") == 2) {

			if (fl2.GetGroundHit (out hit2) && hit2.collider.tag == "Ground") {
				Instantiate (koi, C2.position, C2.rotation);

				lastRampTime = Time.time;
			}
		}
		WheelHit hit3;

		if (PlayerPrefs.GetInt ("SelectedCar") == 3) {

			if (fl3.GetGroundHit (out hit3) && hit3.collider.tag == "Ground") {
				Instantiate (koi, C3.position, C3.rotation);

				lastRampTime = Time.time;
			}
		}

	}
}
