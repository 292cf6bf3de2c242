/*
 * Switches between the main menu and level selection canvases and shows one of three mission
 * panels. The chosen level is saved as the "level" preference. In "Level 1" with level "1" saved,
 * it watches DeadTrigger.instance.jumpOverCount and ends the level once three jumps are counted.
 * Ending the level freezes the player, then after delays shows the completion dialog and pauses
 * time. Start also collects every object whose name matches nameToAdd into goList.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
	public GameObject[] Mission;
	public GameObject PlayButton;
	public GameObject LevelSelectionCnvas;
	public GameObject MenuCnvas;
	public GameObject LevelCompleteDialog;
	public GameObject JumpOverText;
	public GameObject Player;
	public GameObject Cameraa;
	public bool islevelCompleted;
	/// <summary>
	/// The first UIManager to wake becomes instance, and later copies are ignored by it.
	/// </summary>
	public static UIManager instance;
	public List<GameObject> goList = new List<GameObject> ();
	/// <summary>
	/// Exact, case-sensitive name matched against scene objects in Start.
	/// </summary>
	public string nameToAdd="DeadTrigger";
	void Awake ()
	{
		if (instance == null) {
			instance = this;
		}
	}

	// Use this for initialization
	void Start ()
	{
		islevelCompleted = false;

		
		// A saved level of "2" while the "Level 1" scene is loaded hides the jump-over hint.
		if (PlayerPrefs.GetString ("level") == "2" && Application.loadedLevelName == "Level 1") {
			JumpOverText.SetActive (false);
		}
		
		// FindObjectsOfType only returns active objects, so inactive objects with the name are not
		// added.
		foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject))) {
			if (go.name == nameToAdd) {
				goList.Add(go);		
							
			}
		}
		print (goList.Count);



	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (Application.loadedLevelName == "Level 1") {
			
			// The call is scheduled on every frame while the condition holds, so LevelComplete can
			// run many times. The islevelCompleted flag makes it open the dialog only once.
			if (DeadTrigger.instance.jumpOverCount >= 3 && PlayerPrefs.GetString ("level") == "1") {

				
				Invoke ("LevelComplete", 1.5f);
				
			}
		} else if (Application.loadedLevelName == "MainMenu") {
			
			
			// Escape goes back to the menu only while level selection is showing.
			if (Input.GetKeyDown (KeyCode.Escape) && LevelSelectionCnvas.activeInHierarchy)
				MainMenu ();
		}
		
	}
	
	/// <summary>
	/// Level1 to Level3 each show only their own mission panel, which requires at least three
	/// entries in Mission. Each saves its number as the "level" string that Start and Update
	/// compare against.
	/// </summary>
	public void Level1 ()
	{
		Mission [0].SetActive (true);
		Mission [1].SetActive (false);
		Mission [2].SetActive (false);
		PlayerPrefs.SetString ("level", "1");
		PlayButton.SetActive (true);
	}

	public void Level2 ()
	{
		Mission [1].SetActive (true);
		Mission [0].SetActive (false);
		Mission [2].SetActive (false);
		PlayerPrefs.SetString ("level", "2");
		PlayButton.SetActive (true);
	}

	public void Level3 ()
	{
		Mission [2].SetActive (true);
		Mission [0].SetActive (false);
		Mission [1].SetActive (false);
		PlayerPrefs.SetString ("level", "3");
		PlayButton.SetActive (true);
	}

	public void SelectLevel ()
	{
		LevelSelectionCnvas.SetActive (true);
		MenuCnvas.SetActive (false);
	}

	public void MainMenu ()
	{
		LevelSelectionCnvas.SetActive (false);
		MenuCnvas.SetActive (true);
	}
	
	/// <summary>
	/// The player is made kinematic on every call. Only the first call schedules the dialog, 2
	/// seconds later, which is 3.5 seconds after the trigger in Update.
	/// </summary>
	public void LevelComplete ()
	{
		
		Player.GetComponent<Rigidbody> ().isKinematic = true;
		if(!islevelCompleted )
		{
			Invoke ("LevelCompletee", 2);
			islevelCompleted = true;
		}
	}
	
	public void LevelCompletee ()
	{
		LevelCompleteDialog.SetActive (true);
		// Pausing time also stops further Invoke timers and the Level 1 checks that depend on
		// deltaTime. StoreManager.Start resets timeScale to 1.
		Time.timeScale = 0;
		
	}


}
