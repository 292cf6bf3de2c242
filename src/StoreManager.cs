/*
 * Runs the vehicle selection screen. It shows one of three bikes, moves a camera marker toward it,
 * and lets the player buy locked bikes with cash saved in PlayerPrefs. Start reads saved unlock
 * flags to enable level buttons on GameManager, may reopen a mode's level selection, and then
 * restores the last selected bike. ShowBike1 to ShowBike3 set the lock icon, price bar, button
 * sprite and isNext. onNextbutton uses isNext to either move on to mode selection or attempt a
 * purchase. Ownership is stored in "car2" and "car3", prices in "Pcar2" and "Pcar3", and cash in
 * "TOTAL_CASH".
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreManager : MonoBehaviour
{

		/// <summary>
		/// Assigned in Start rather than Awake, so the last StoreManager to start is the one others
		/// reach.
		/// </summary>
		public static StoreManager instance;
		/// <summary>
		/// Offset added to the displayed bike's position to get the camera marker's target point.
		/// </summary>
		private Vector3 PPlus = new Vector3(0,2,-5);
		public GameObject  PositionCube;
		public GameObject Bike1;
		public GameObject Bike2;
		public GameObject Bike3;
		/// <summary>
		/// Holds 1 to 3 in normal use. 0 is only handled by the camera follow in Update.
		/// </summary>
		public int CurrentBikeAtDisplay;
		public GameObject currentbike;
		public Image BikeLock;
		public GameObject pricebar;
		/// <summary>
		/// When true, the main button moves on to mode selection. When false, it tries to buy the
		/// displayed bike.
		/// </summary>
		private bool isNext;
		public GameObject carSeletion;
		public GameObject levelselection;
		public GameObject modeselection;
		public GameObject stuntlevelselevtion;
		public GameObject InsuffTextObj;
		public Text TotalCashText;

		public Text CarPriceText;


		[Header("NEXT  and Buy Sprite")]				   
		public Sprite  spriteNext;
		public Sprite  spriteBuy;

		public Button buttonNext;
		public GameObject unlockcar;
		public int dollar;
		// Use this for initialization
		void Start ()
		{

			// This check runs before the saved selection is loaded below, so it uses the inspector
			// value.
			if (CurrentBikeAtDisplay == 1) {

				BikeLock.enabled = false;
				pricebar.SetActive (false);
			}

			instance = this;
		
			// Missing "UnlockLevel2" means no level beyond the first has been unlocked, so level 1
			// is marked open.
			if (!PlayerPrefs.HasKey ("UnlockLevel2")) {
				PlayerPrefs.SetInt ("UnlockLevel1", 1);
			
			}
		

			// Each "UnlockLevelN" that holds N hides lock button N and enables button N on
			// GameManager. The checks cover 2 to 10 and 12 to 20, so both GameManager arrays need
			// at least 21 entries.
			if (PlayerPrefs.GetInt ("UnlockLevel2") == 2) {


				GameManager.instance.LockLevelBtn [2].SetActive (false);
				GameManager.instance.Interect [2].interactable = true;
			}
			if (PlayerPrefs.GetInt ("UnlockLevel3") == 3) {
				
				
				GameManager.instance.LockLevelBtn [3].SetActive (false);
				GameManager.instance.Interect [3].interactable = true;
			}
			if (PlayerPrefs.GetInt ("UnlockLevel4") == 4) {
			
			
				GameManager.instance.LockLevelBtn [4].SetActive (false);
				GameManager.instance.Interect [4].interactable = true;
			}
			if (PlayerPrefs.GetInt ("UnlockLevel5") == 5) {
			
			
				GameManager.instance.LockLevelBtn [5].SetActive (false);
				GameManager.instance.Interect [5].interactable = true;
			}
			if (PlayerPrefs.GetInt ("UnlockLevel6") == 6) {
			
			
				GameManager.instance.LockLevelBtn [6].SetActive (false);
				GameManager.instance.Interect [6].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel7") == 7) {
			
			
				GameManager.instance.LockLevelBtn [7].SetActive (false);
				GameManager.instance.Interect [7].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel8") == 8) {
			
			
				GameManager.instance.LockLevelBtn [8].SetActive (false);
				GameManager.instance.Interect [8].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel9") == 9) {
			
			
				GameManager.instance.LockLevelBtn [9].SetActive (false);
				GameManager.instance.Interect [9].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel10") == 10) {
			
			
				GameManager.instance.LockLevelBtn [10].SetActive (false);
				GameManager.instance.Interect [10].interactable = true;
			}



			if (PlayerPrefs.GetInt ("UnlockLevel12") == 12) {
			
			
				GameManager.instance.LockLevelBtn [12].SetActive (false);
				GameManager.instance.Interect [12].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel13") == 13) {
			
			
				GameManager.instance.LockLevelBtn [13].SetActive (false);
				GameManager.instance.Interect [13].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel14") == 14) {
			
			
				GameManager.instance.LockLevelBtn [14].SetActive (false);
				GameManager.instance.Interect [14].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel15") == 15) {
			
			
				GameManager.instance.LockLevelBtn [15].SetActive (false);
				GameManager.instance.Interect [15].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel16") == 16) {
			
			
				GameManager.instance.LockLevelBtn [16].SetActive (false);
				GameManager.instance.Interect [16].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel17") == 17) {
			
			
				GameManager.instance.LockLevelBtn [17].SetActive (false);
				GameManager.instance.Interect [17].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel18") == 18) {
			
			
				GameManager.instance.LockLevelBtn [18].SetActive (false);
				GameManager.instance.Interect [18].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel19") == 19) {
			
			
				GameManager.instance.LockLevelBtn [19].SetActive (false);
				GameManager.instance.Interect [19].interactable = true;
			}

			if (PlayerPrefs.GetInt ("UnlockLevel20") == 20) {
			
			
				GameManager.instance.LockLevelBtn [20].SetActive (false);
				GameManager.instance.Interect [20].interactable = true;
			}

			// When GameManager.nextpressed is set, a saved Mode of 1 reopens stunt or survival
			// level selection and clears that one-shot flag. PlayerPrefs keys are case-sensitive,
			// so "Stunt" and "Survival" here are separate from the "stunt" and "survival" keys
			// that the mode methods write.
			if (GameManager.nextpressed) {
			
				if (PlayerPrefs.GetInt ("Mode") == 1) {
				
				Debug.LogError("Devon");
					if (PlayerPrefs.GetInt ("Stunt") == 1) {
						PlayerPrefs.SetString ("modeselection", "false");
						stuntmode ();
						PlayerPrefs.SetInt ("Stunt", 0);
						PlayerPrefs.Save ();																							
					} else if (PlayerPrefs.GetInt ("Survival") == 1) {
						PlayerPrefs.SetString ("modeselection", "false");
						selectinsurvivalmode ();
						PlayerPrefs.SetInt ("Survival", 0);
						PlayerPrefs.Save ();
						print ("in stunt moooooooooooooooooooooood");
					}
			
					GameManager.nextpressed = false;
				}
			
			
				// ShowBike1 also saves SelectedCar as 1, so the read below then restores bike 1.
				ShowBike1 ();
		
			}

			// Resumes time in case a previous scene left it paused, for example by the level
			// complete dialog.
			Time.timeScale = 1;
			CurrentBikeAtDisplay = PlayerPrefs.GetInt ("SelectedCar");
			// Prices are rewritten on every Start, which also undoes a purchase's reset of the
			// price to 0. Ownership survives because it is read from "car2" and "car3", not from
			// the price.
			PlayerPrefs.SetInt ("Pcar2", 2000);
			PlayerPrefs.SetInt ("Pcar3", 2500);

			print (PlayerPrefs.GetInt ("TOTAL_CASH"));	
			TotalCashText.text = PlayerPrefs.GetInt ("TOTAL_CASH").ToString ();

			// A missing or unknown "SelectedCar" value, such as 0, leaves the display and panels
			// as they were.
			switch (CurrentBikeAtDisplay) {
			
			case 1:
				ShowBike1 ();
				break;
			case 2:
				ShowBike2 ();
				break;
			case 3:
				ShowBike3 ();
				break;
			default:
				break;
		
			}
			
		}

	void Update()
	{
		if (CurrentBikeAtDisplay == 1) {
			
			BikeLock.enabled = false;
			pricebar.SetActive (false);
		} 
		
		if (Input.GetKeyDown("escape")){
		}

		// Refreshed every frame, and a missing cash key shows 0.
		TotalCashText.text = string.Empty + PlayerPrefs.GetInt ("TOTAL_CASH", 0);

		
		// On the MainMenu scene, the marker eases toward the chosen bike plus PPlus by deltaTime ×
		// 2 of the remaining gap. At 0.02 s per frame it covers 4% of the gap each frame. Case 0
		// follows bike 1.
		if (Application.loadedLevelName == "MainMenu") {
						switch (CurrentBikeAtDisplay) {
								
			case 0:
								PositionCube.transform.position = Vector3.Lerp (PositionCube.transform.position, Bike1.transform.position + PPlus, Time.deltaTime * 2);
								break;
			case 1:
								PositionCube.transform.position = Vector3.Lerp (PositionCube.transform.position, Bike1.transform.position + PPlus, Time.deltaTime * 2);
								break;
						case 2:
								PositionCube.transform.position = Vector3.Lerp (PositionCube.transform.position, Bike2.transform.position + PPlus, Time.deltaTime * 2);
								break;
						case 3:
				PositionCube.transform.position = Vector3.Lerp (PositionCube.transform.position, Bike3.transform.position + PPlus, Time.deltaTime * 2);
								break;
						default:
							break;
						}             
		}
			   
	}



	public void ShowRewardedVideoObjects()
	{
	}
	
	public void HideRewardedVideoObjects()
	{
	}
	
	/// <summary>
	/// Adds 500 to the saved cash. The on-screen total picks this up on the next Update.
	/// </summary>
	public void AddCash()
	{
		PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt("TOTAL_CASH") + 500);
	}

		/// <summary>
		/// Cycles 1 → 2 → 3 → 1.
		/// </summary>
		public void OnRightButtonClicked ()
		{
				if (CurrentBikeAtDisplay < 3) {

						CurrentBikeAtDisplay++;
				} else {
			CurrentBikeAtDisplay = 1;
				}
				
				switch (CurrentBikeAtDisplay) {
		
						case 1:
								ShowBike1 ();
								break;
						case 2:
								ShowBike2 ();
								break;
						case 3:
								ShowBike3 ();
								break;
						default:
								break;
						
				}
		print (CurrentBikeAtDisplay);

		}

		/// <summary>
		/// Cycles the other way, 3 → 2 → 1 → 3.
		/// </summary>
		public void OnLeftButtonClicked ()
		{
				
				if (CurrentBikeAtDisplay > 1) {
						CurrentBikeAtDisplay--;
				} else {
			CurrentBikeAtDisplay = 3;
				}
				
				switch (CurrentBikeAtDisplay) {
				
					case 1:
						ShowBike1 ();
						break;
					case 2:
						ShowBike2 ();
						break;
					case 3:
					ShowBike3 ();
					break;
					default:
						break;
					
				}
		print (CurrentBikeAtDisplay);
		}
		public void UnlockAllCars()
		{
		// Runs only once, guarded by "freeallcars". Setting both prices to 0 lets each purchase
		// succeed with any cash of 0 or more and deduct nothing. The screen ends on bike 3.
		if (PlayerPrefs.GetInt("freeallcars") == 0) {
		
		PlayerPrefs.SetInt("freeallcars" , 1);
				
				PlayerPrefs.SetInt ("Pcar2" , 0);
				PlayerPrefs.SetInt ("Pcar3" , 0);
				// Each ShowBike call sets CurrentBikeAtDisplay, and OnPurchaseButtonClick picks
				// the bike to buy from that value, so each show must come before its purchase.
				ShowBike2();
		OnPurchaseButtonClick();
				ShowBike3();
		print("unlovked");
		OnPurchaseButtonClick();
		
		}
		
		}
	
		public void OnPurchaseButtonClick ()
		{

		// Bike 1 has no case because it is always free. For example, with 2300 cash and a price of
		// 2000, bike 2 becomes owned, cash drops to 300, and the price is set to 0. If cash is
		// short, nothing changes.
		switch (CurrentBikeAtDisplay) {
			
				case 2:

					if (PlayerPrefs.GetInt ("Pcar2") <= PlayerPrefs.GetInt ("TOTAL_CASH")) {
							PlayerPrefs.SetInt ("car2", 1);
							PlayerPrefs.SetInt ("TOTAL_CASH", PlayerPrefs.GetInt ("TOTAL_CASH") - PlayerPrefs.GetInt ("Pcar2"));
					PlayerPrefs.SetInt ("Pcar2", 0);
					TotalCashText.text = PlayerPrefs.GetInt("TOTAL_CASH").ToString();
							// Showing the bike again takes the owned branch, which saves it as
							// SelectedCar and switches the button back to Next.
							ShowBike2 ();
					}

					break;
				case 3:
					if (PlayerPrefs.GetInt ("Pcar3") <= PlayerPrefs.GetInt ("TOTAL_CASH")) {
							PlayerPrefs.SetInt ("car3", 1);
							PlayerPrefs.SetInt ("TOTAL_CASH", PlayerPrefs.GetInt ("TOTAL_CASH") - PlayerPrefs.GetInt ("Pcar3"));
					PlayerPrefs.SetInt ("Pcar3", 0);
					TotalCashText.text = PlayerPrefs.GetInt("TOTAL_CASH").ToString();
							ShowBike3 ();
					}
			break;
				default:
					break;
					
				}

		}

		/// <summary>
		/// Bike 1 is always shown unlocked and is saved as the selection straight away.
		/// </summary>
		public void ShowBike1 ()
		{
				CurrentBikeAtDisplay = 1;
		CarPriceText.text = "Free";
		pricebar.SetActive(false);
		buttonNext.image.sprite = spriteNext;
				BikeLock.enabled = false;
		isNext = true;

		PlayerPrefs.SetInt ("SelectedCar", CurrentBikeAtDisplay);
		
		}

		public void ShowBike2 ()
		{
				CurrentBikeAtDisplay = 2;
				// A locked bike shows its price and the Buy sprite but is not saved as
				// SelectedCar, so the last owned choice stays stored.
				if (PlayerPrefs.GetInt ("car2") == 0) {
						BikeLock.enabled = true;
			print ("show price bar");
						pricebar.SetActive (true);
				CarPriceText.text = string.Empty + PlayerPrefs.GetInt ("Pcar2");
			buttonNext.image.sprite = spriteBuy;
						isNext = false;
			


				} else {
						BikeLock.enabled = false;
						pricebar.SetActive (false);
			CarPriceText.text = string.Empty;
			buttonNext.image.sprite = spriteNext;
			isNext = true;


		PlayerPrefs.SetInt ("SelectedCar", CurrentBikeAtDisplay);
				}
		
		}

		public void ShowBike3 ()
		{

				CurrentBikeAtDisplay = 3;

				// Same lock handling as bike 2, using the "car3" and "Pcar3" keys.
				if (PlayerPrefs.GetInt ("car3") == 0) {
						BikeLock.enabled = true;
						pricebar.SetActive (true);
				CarPriceText.text =   string.Empty + PlayerPrefs.GetInt ("Pcar3");
			buttonNext.image.sprite = spriteBuy;
			isNext = false;

				} else {
						BikeLock.enabled = false;
						pricebar.SetActive (false);
			CarPriceText.text = string.Empty;
			buttonNext.image.sprite = spriteNext;
			isNext = true;

		PlayerPrefs.SetInt ("SelectedCar", CurrentBikeAtDisplay);
				}

		}


		public void onNextbutton ()
		{

				// isNext is set only by the ShowBike methods, so it matches whichever bike was
				// shown last.
				if (isNext) {
						Next ();

				} else if (!isNext) {
						OnPurchaseButtonClick ();
						print(CurrentBikeAtDisplay);


				}
		}

	public void selectinsurvivalmode()
	{
		levelselection.SetActive(true);
		PlayerPrefs.SetInt("survival",1);
		modeselection.SetActive(false);

		// The banner appears unless "removeads" holds a nonzero value.
		if( PlayerPrefs.GetInt("removeads") == 0){

			AdsManager.Instance.showBanner();
		}
	}
	/// <summary>
	/// Returns from survival level selection to mode selection, hides the GameManager main menu and
	/// always hides the banner.
	/// </summary>
	public void backselectinsurvivalmode()
	{
		levelselection.SetActive(false);
		modeselection.SetActive(true);
		GameManager.instance.mainmenu.SetActive(false);
		AdsManager.Instance.hideBanner();
	}


	/// <summary>
	/// Stunt counterpart of selectinsurvivalmode. It opens stunt level selection and writes "stunt"
	/// = 1.
	/// </summary>
	public void stuntmode()
	{
		
		stuntlevelselevtion.SetActive(true);
		modeselection.SetActive(false);
		PlayerPrefs.SetInt("stunt",1);

		if(PlayerPrefs.GetInt("removeads") == 0){
			
			AdsManager.Instance.showBanner();
		}
	}
	public void backselectionstuntmode()
	{
		stuntlevelselevtion.SetActive(false);
		modeselection.SetActive(true);
		GameManager.instance.mainmenu.SetActive(false);
		AdsManager.Instance.hideBanner();
	}

		/// <summary>
		/// Only hides the car panel and shows mode selection. The bike was already saved by the
		/// ShowBike methods.
		/// </summary>
		public void Next ()
		{
		
				carSeletion.SetActive (false);
				modeselection.SetActive(true);
			
		}

		/// <summary>
		/// Returns to the car and store screens from mode or level selection, closing the
		/// GameManager menu panels and the banner.
		/// </summary>
		public void back ()
		{
				carSeletion.SetActive (true);
		GameManager.instance.store.SetActive (true);
				modeselection.SetActive (false);
				levelselection.SetActive (false);
		GameManager.instance.mainmenu.SetActive (false);
		GameManager.instance.menupanel.SetActive (false);
		AdsManager.Instance.hideBanner();
		}

}
