/*
 * Moves ten hurdles to new random z positions on a repeating timer. After startWait seconds, a
 * coroutine loops until stop is set. On each pass it only acts while the patch generator's checker
 * is false. For each index 0 to 9 whose spawn point is farther from the buggy than
 * RandomizationDistance, it gives the hurdle and its spawn point a z between 80 and 120. Update
 * rerolls spawnWait every frame, and the loop waits for whatever value was last rolled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class test_HurdleGenerator : MonoBehaviour {

	public static test_HurdleGenerator instance;
	public GameObject[] hurdle;
	public Transform[] spawnPos;
	public Vector3 spawnValues;

	public float spawnWait;
	public float spawnMostWait;
	public float spawnLeastWait;
	public int startWait;
	public bool stop;
	public float HurdleDestroyTime;

	public GameObject buggy;
	private int randHurdle;

	public float RandomizationDistance;
	void Awake()
	{
		// Only the first instance becomes the static instance; any later one still runs but cannot
		// be reached through it.
		if (instance == null) 
		{
			instance = this;

		}


		// Found by object name, so the scene needs an active object named Buggy.
		buggy = GameObject.Find ("Buggy");
	}

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (waitSpawner ());


	}

	// Update is called once per frame
	void Update ()
	
	{
		// The float overload of Random.Range includes both ends; e.g. a range of 1 to 3 gives any
		// delay from 1 to 3 seconds.
		spawnWait = Random.Range (spawnLeastWait, spawnMostWait);
		
	}

	IEnumerator waitSpawner()
	{
		// startWait is an int, so the first delay is a whole number of seconds.
		yield return new WaitForSeconds (startWait);

		while (stop == false) 
		{

			// Indexes 0 through 9 are used directly, so hurdle and spawnPos each need at least ten
			// entries.
			if (test_Patch_Generator.instance.checker == false && Vector3.Distance (spawnPos [0].transform.position, buggy.transform.position) > RandomizationDistance) {
				// Keeps the hurdle's x and y and rerolls only z; the same vector becomes the spawn
				// point's local position and the hurdle's world position.
				Vector3 temp = hurdle [0].transform.position;
				temp.z = Random.Range (80f, 120f);
				spawnPos [0].transform.localPosition = temp;

				hurdle [0].transform.position = temp;

			}

			if (test_Patch_Generator.instance.checker == false && Vector3.Distance (spawnPos [1].transform.position, buggy.transform.position) > RandomizationDistance) {
				Vector3 temp = hurdle [1].transform.position;
				temp.z = Random.Range (80f, 120f);
				spawnPos [1].transform.localPosition = temp;

				hurdle [1].transform.position = temp;

			}


			if (test_Patch_Generator.instance.checker == false && Vector3.Distance (spawnPos [2].transform.position, buggy.transform.position) > RandomizationDistance) {
				Vector3 temp = hurdle [2].transform.position;
				temp.z = Random.Range (80f, 120f);
				spawnPos [2].transform.localPosition = temp;

				hurdle [2].transform.position = temp;

			}


			if (test_Patch_Generator.instance.checker == false && Vector3.Distance (spawnPos [3].transform.position, buggy.transform.position) > RandomizationDistance) {
				Vector3 temp = hurdle [3].transform.position;
				temp.z = Random.Range (80f, 120f);
				spawnPos [3].transform.localPosition = temp;

				hurdle [3].transform.position = temp;

			}


			if (test_Patch_Generator.instance.checker == false && Vector3.Distance (spawnPos [4].transform.position, buggy.transform.position) > RandomizationDistance) {
				Vector3 temp = hurdle [4].transform.position;
				temp.z = Random.Range (80f, 120f);
				spawnPos [4].transform.localPosition = temp;

				hurdle [4].transform.position = temp;

			}

			if (test_Patch_Generator.instance.checker == false && Vector3.Distance (spawnPos [5].transform.position, buggy.transform.position) > RandomizationDistance) {
				Vector3 temp = hurdle [5].transform.position;
				temp.z = Random.Range (80f, 120f);
				spawnPos [5].transform.localPosition = temp;

				hurdle [5].transform.position = temp;

			}


			if (test_Patch_Generator.instance.checker == false && Vector3.Distance (spawnPos [6].transform.position, buggy.transform.position) > RandomizationDistance) {
				Vector3 temp = hurdle [6].transform.position;
				temp.z = Random.Range (80f, 120f);
				spawnPos [6].transform.localPosition = temp;

				hurdle [6].transform.position = temp;

			}

			if (test_Patch_Generator.instance.checker == false && Vector3.Distance (spawnPos [7].transform.position, buggy.transform.position) > RandomizationDistance) {
				Vector3 temp = hurdle [7].transform.position;
				temp.z = Random.Range (80f, 120f);
				spawnPos [7].transform.localPosition = temp;

				hurdle [7].transform.position = temp;

			}

			if (test_Patch_Generator.instance.checker == false && Vector3.Distance (spawnPos [8].transform.position, buggy.transform.position) > RandomizationDistance) {
				Vector3 temp = hurdle [8].transform.position;
				temp.z = Random.Range (80f, 120f);
				spawnPos [8].transform.localPosition = temp;

				hurdle [8].transform.position = temp;

			}


			if (test_Patch_Generator.instance.checker == false && Vector3.Distance (spawnPos [9].transform.position, buggy.transform.position) > RandomizationDistance) {
				Vector3 temp = hurdle [9].transform.position;
				temp.z = Random.Range (80f, 120f);
				spawnPos [9].transform.localPosition = temp;

				hurdle [9].transform.position = temp;

			}

			// Reads spawnWait once per pass, taking the value Update rolled most recently.
			yield return new WaitForSeconds (spawnWait);

		}
	}
}
