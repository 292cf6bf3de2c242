/*
 * When the Player-tagged object comes within carGenerateAtDistance, spawns a HurdleCar at the
 * Truck's position and rotation and destroys it after five seconds. It then blocks further spawns
 * for TurnGeneraterOffAfter seconds.
 */
using UnityEngine;

public class test_HurdleCarTrigger : MonoBehaviour
{

	public GameObject Truck;
	public GameObject HurdleCar;
	public GameObject Player;

	public bool HurdleCarGenerated;

	public float carGenerateAtDistance;
	public float TurnGeneraterOffAfter;
	// Use this for initialization
	void Start()
	{
		HurdleCarGenerated = false;
		Player = GameObject.FindGameObjectWithTag ("Player");

	}

	// Update is called once per frame
	void Update()
	{
		if (Vector3.Distance (gameObject.transform.position, Player.transform.position) < carGenerateAtDistance && HurdleCarGenerated == false) {
			GameObject cars = Instantiate (HurdleCar, Truck.transform.position, Truck.transform.rotation) as GameObject;
			Destroy (cars, 5f);
			// Without this flag a car would spawn every frame while the player stays in range; the
			// Invoke clears it later.
			HurdleCarGenerated = true;
			Invoke ("HurdleCarGeneratedFalse", TurnGeneraterOffAfter);
		}
	}

	public void HurdleCarGeneratedFalse()
	{
		HurdleCarGenerated = false;
	}
}
