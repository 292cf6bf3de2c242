/*
 * Shows an interstitial after two seconds unless ads were removed, then loads the saved level at
 * four seconds.
 */
using UnityEngine;

public class Splash : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		Time.timeScale=1;
		Invoke("LoadAd",2f);
		Invoke("LoadGamenew",4f);


	}

	public void LoadAd()
	{
		if (PlayerPrefs.GetInt ("removeads")==0) {
			AdsManager.Instance.ShowInterstitail ();
		}

	}

	public void LoadGame()
	{
	}

	public void LoadGamenew()
	{

		// A stored Level of 3 loads the scene named "Level 3".
		Application.LoadLevel ("Level "+PlayerPrefs.GetInt("Level"));
		AdsManager.Instance.hideBanner();

	}
}
