/*
 * Toggles the camera for the car stored under the SelectedCar key in PlayerPrefs. Car 1 swaps
 * between cam1 and cam4, while cars 2 and 3 switch cam2 or cam3 on and off.
 */
using UnityEngine;

public class seconcamera : MonoBehaviour
{
	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam4;
	public GameObject rcccam;
	// Use this for initialization

	public void Start()
	{
		// Both car-1 cameras start off, so the first click takes the else branch and enables cam1.
		cam4.SetActive (false);
		cam1.SetActive (false);
	}
	public void onBottonClick()
	{
		if (PlayerPrefs.GetInt ("SelectedCar") == 1) {
			if (cam1.activeSelf == true && cam4.activeSelf == false) {
				cam1.SetActive (false);
				cam4.SetActive (true);
			} else {
				cam1.SetActive (true);
				cam4.SetActive (false);
			}
		} else if (PlayerPrefs.GetInt ("SelectedCar") == 2) {
		

			if (cam2.activeSelf == true) {
				cam2.SetActive (false);
			} else {
				cam2.SetActive (true);
			}

		} else if (PlayerPrefs.GetInt ("SelectedCar") == 3) {
		

			if (cam3.activeSelf == true) {
				cam3.SetActive (false);
			} else {
				cam3.SetActive (true);
			}
		}
	}

}
