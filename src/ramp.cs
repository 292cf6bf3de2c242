using UnityEngine;

public class ramp : MonoBehaviour
{
	public WheelCollider fl, fl2, fl3;

	public Transform C1, C2, C3;
	public GameObject koi;

	float couter;
	float t;
	bool isRamp;

	public static ramp instance;
	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () 
	{
		t = Time.time;
		couter = 6;	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While A is held down, a ramp is placed once couter seconds have passed since the last one.
		if (Input.GetKey (KeyCode.A) && Time.time - t > couter) {

			rampGenrator ();
		}
	}

	/// <summary>
	/// Places a ramp at the selected car's point, but only while that car's wheel is touching
	/// something tagged Ground.
	/// </summary>
	public void rampGenrator()
	{
		WheelHit a;

		// SelectedCar 1, 2 and 3 pair with wheels fl, fl2 and fl3 and points C1, C2 and C3. Any
		// other value places nothing.
		if (PlayerPrefs.GetInt ("SelectedCar") == 1) {
		
			if (fl.GetGroundHit (out a) && a.collider.tag == "Ground") {
				Instantiate (koi, C1.position, C1.rotation);

				t = Time.time;
			}
		}
		WheelHit a2;

		if (PlayerPrefs.GetInt ("SelectedCar") == 2) {

			if (fl2.GetGroundHit (out a2) && a2.collider.tag == "Ground") {
				Instantiate (koi, C2.position, C2.rotation);

				t = Time.time;
			}
		}
		WheelHit a3;

		if (PlayerPrefs.GetInt ("SelectedCar") == 3) {

			if (fl3.GetGroundHit (out a3) && a3.collider.tag == "Ground") {
				Instantiate (koi, C3.position, C3.rotation);

				t = Time.time;
			}
		}

	}
}
