/*
 * Drives the menu flow between a main menu, a character selection screen and four per-character
 * play panels by cloning assigned templates under this object and destroying the clones on Back.
 * MainCharacterScreen clones the selection screen and hides the main menu. Each StartChar method
 * clones one play panel and hides the selection clone. Back, from a PreviousButton or from Escape
 * in Update, walks back one level, and the *Prop fields hold the live clones between these calls.
 * The same handlers also drive ad display, sound and the quit path.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class gameplayProperties : MonoBehaviour 
{	
	/// <summary>
	/// Live clone of char1Gameplay, or null or destroyed when its play panel is closed; Back tests
	/// it to decide which panel to tear down.
	/// </summary>
	private GameObject char1GameplayProp; 
	private GameObject char2GameplayProp;
	private GameObject char3GameplayProp;
	private GameObject char4GameplayProp;
	/// <summary>
	/// Live selection clone; it is kept while hidden during play so Back can reactivate it, and it
	/// is destroyed when Back returns to the main menu.
	/// </summary>
	private GameObject selectionMenuProp;
	private GameObject mainMenuProp;

	/// <summary>
	/// Templates for cloning; Start deactivates them, and clones copy that inactive state, which is
	/// why every clone is activated explicitly.
	/// </summary>
	public GameObject char1Gameplay; 
	public GameObject char2Gameplay;
	public GameObject char3Gameplay;
	public GameObject char4Gameplay;

	public GameObject selectionMenu;
	public GameObject mainMenu;
	public GameObject DialogPanel;

	public GameObject playButton;

	public GameObject crossOnMoreApps;

	/// <summary>
	/// Set in Start, so it stays null until this component's Start has run.
	/// </summary>
	public static gameplayProperties instance;
	void Start()
	{
		GoogleMobileAdsDemoScript._instance.RequestBanner();
	instance = this;
	 char1Gameplay.SetActive(false); 
	 char2Gameplay.SetActive(false);
	 char3Gameplay.SetActive(false);
	 char4Gameplay.SetActive(false);

	}

	/// <summary>
	/// Asks the ad script to show an interstitial; this is called each time the selection screen
	/// opens.
	/// </summary>
	void loadAD()
	{
		GoogleMobileAdsDemoScript._instance.ShowInterstitial();
	}
	/// <summary>
	/// Flips SoundManager's isSounPlay flag; the if/else pair makes it a plain toggle.
	/// </summary>
	public void SoundButtonOnOff()
	{
		if(SoundManager.instance.isSounPlay == false)
			SoundManager.instance.isSounPlay = true;
			else if(SoundManager.instance.isSounPlay == true)
				SoundManager.instance.isSounPlay = false;
	}

	public void UnHideMoreAppsButtonAfterGameOver()
	{
	}

	public void AgainChangePromoButtonPosition()
	{
	}

	/// <summary>
	/// Opens the selection screen from the main menu.
	/// </summary>
	public void MainCharacterScreen()
	{
		loadAD();
		
        selectionMenuProp =   (GameObject)Instantiate(selectionMenu); 
		// Parenting this way keeps world scale, so localScale is reset to 1 to get the template's
		// own size under this object.
		selectionMenuProp.transform.parent = this.transform;
		selectionMenuProp.transform.localScale = new Vector3(1, 1, 1);
		selectionMenuProp.SetActive(true);
		
		// GameObject.Find matches only active objects by name, so this hooks BackFunctionality
		// onto the first active object named PreviousButton.
		GameObject.Find("PreviousButton").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(BackFunctionality));

		// The field is replaced by the scene object named MainMenu; Update reads its activeSelf as
		// the cue for how Escape behaves.
		mainMenu = GameObject.Find("MainMenu") ;
		mainMenu.SetActive(false);
		SoundManager.instance.ButtonSound();
	}

	/// <summary>
	/// Opens character 1's play panel; StartChar2 to StartChar4 differ only in template, clone
	/// field and panel name.
	/// </summary>
	public void StartChar1()
	{
		char1GameplayProp = (GameObject)Instantiate(char1Gameplay); 
		char1GameplayProp.transform.parent = this.transform;
		char1GameplayProp.transform.localScale = new Vector3(1, 1, 1);
		char1GameplayProp.SetActive(true);

		// The path relies on Unity adding "(Clone)" to the template's name, so renaming the
		// template breaks this lookup.
		GameObject.Find("MainGamePlayPanelForCharacter1(Clone)/PreviousButton").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(BackFunctionality));
	
		// The lookup must run while the selection clone is still active, because Find skips
		// inactive objects; once hidden it is reachable only through this field.
		selectionMenuProp = GameObject.Find("MainCharacterSelectionPanel(Clone)");
		selectionMenuProp.SetActive (false);
	}

	public void StartChar2()
	{
		char2GameplayProp = (GameObject)Instantiate(char2Gameplay); 
		char2GameplayProp.transform.parent = this.transform;
		char2GameplayProp.transform.localScale = new Vector3(1, 1, 1);
		char2GameplayProp.SetActive(true);

		GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/PreviousButton").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(BackFunctionality));
		
		selectionMenuProp = GameObject.Find("MainCharacterSelectionPanel(Clone)");
		selectionMenuProp.SetActive (false);
	}

	public void StartChar3()
	{
		char3GameplayProp = (GameObject)Instantiate(char3Gameplay); 
		char3GameplayProp.transform.parent = this.transform;
		char3GameplayProp.transform.localScale = new Vector3(1, 1, 1);
		char3GameplayProp.SetActive(true);
	
		GameObject.Find("MainGamePlayPanelForCharacter3(Clone)/PreviousButton").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(BackFunctionality));

		selectionMenuProp = GameObject.Find("MainCharacterSelectionPanel(Clone)");
		selectionMenuProp.SetActive (false);
	}

	public void StartChar4()
	{
		char4GameplayProp = (GameObject)Instantiate(char4Gameplay); 
		char4GameplayProp.transform.parent = this.transform;
		char4GameplayProp.transform.localScale = new Vector3(1, 1, 1);
		char4GameplayProp.SetActive(true);
		GameObject.Find("MainGamePlayPanelForCharacter4(Clone)/PreviousButton").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(BackFunctionality));
		
		selectionMenuProp = GameObject.Find("MainCharacterSelectionPanel(Clone)");
		selectionMenuProp.SetActive (false);
	}

	void Update () {
	
		// Keeps DialogPanel hidden on every frame that a selection clone is active, if a
		// DialogPanel is assigned.
		if (GameObject.Find ("MainCharacterSelectionPanel(Clone)") && DialogPanel) {
			DialogPanel.SetActive (false);
				}
		// A hidden mainMenu is the cue for Escape to act as Back; while it shows, Escape
		// offers more apps or quits instead.
		if (Input.GetKeyDown (KeyCode.Escape) && !mainMenu.activeSelf)
		{
		// Matches BackFunctionality step for step, and also re-shows playButton.
		GoogleMobileAdsDemoScript._instance.ShowBanner();
		playButton.SetActive(true);
		SoundManager.instance.audioSource3.Stop();
		SoundManager.instance.ButtonClick();
		SoundManager.instance.audioSource2.Stop();
		
			// These checks test the clones: Back on the selection shows the main menu, and Back on
			// a play panel destroys its clone and shows the selection again.
			if(selectionMenuProp.activeSelf)
			{
				SoundManager.instance.backGroundMusicPlay();
				mainMenu.SetActive(true);
				Destroy(selectionMenuProp);
			}

			// Destroy takes effect at the end of the frame, so the clone still tests true in the
			// same frame; each branch runs only for a play panel that still exists.
			if(char1GameplayProp)
			{
			// The selection clone is reactivated first so that the char1 to char4 objects beneath
			// it can be found by name in the lines below.
			selectionMenuProp.SetActive (true);
		
				// Puts char1's icon back at (-100, 100) with scale 25 and an 8 degree tilt; the
				// other branches use (100, 100), (-100, -140) and (100, -140) for char2 to char4.
				GameObject.Find ("char1").transform.localPosition = new Vector3 (-100f, 100f, 0f);
				GameObject.Find ("char1").transform.localScale = new Vector3 (25f, 25f, 0f);
				GameObject.Find ("char1").transform.localRotation = Quaternion.Euler (0f, 0f, 8f);

				// All four colliders are re-enabled so every character can be picked again.
				GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char3").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char4").GetComponent<BoxCollider> ().enabled = true;
				Destroy(char1GameplayProp);
			}

			if(char2GameplayProp)
			{
				selectionMenuProp.SetActive (true);
		
				GameObject.Find ("char2").transform.localPosition = new Vector3 (100f, 100f, 0f);
				GameObject.Find ("char2").transform.localScale = new Vector3 (25f, 25f, 0f);
				GameObject.Find ("char2").transform.localRotation = Quaternion.Euler (0f, 0f, 8f);

				GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char3").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char4").GetComponent<BoxCollider> ().enabled = true;
				Destroy(char2GameplayProp);
			}

			if(char3GameplayProp)
			{
				selectionMenuProp.SetActive (true);
		
				GameObject.Find ("char3").transform.localPosition = new Vector3 (-100f, -140f, 0f);
				GameObject.Find ("char3").transform.localScale = new Vector3 (25f, 25f, 0f);
				GameObject.Find ("char3").transform.localRotation = Quaternion.Euler (0f, 0f, 8f);

				GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char3").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char4").GetComponent<BoxCollider> ().enabled = true;
				Destroy(char3GameplayProp);
			}

			if(char4GameplayProp)
			{
				selectionMenuProp.SetActive (true);
		
				GameObject.Find ("char4").transform.localPosition = new Vector3 (100f, -140f, 0f);
				GameObject.Find ("char4").transform.localScale = new Vector3 (25f, 25f, 0f);
				GameObject.Find ("char4").transform.localRotation = Quaternion.Euler (0f, 0f, 8f);

				GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char3").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("char4").GetComponent<BoxCollider> ().enabled = true;
				Destroy(char4GameplayProp);
			}
			}
		else if (Input.GetKeyDown (KeyCode.Escape) && mainMenu )
		{
					if(MoreApps.moreAppsFound)
		{
				MoreApps._instance.CallMoreApps();
				// The listener list is cleared before adding, so repeated Escape presses leave
				// ExitForCrossOnMoreApps as the cross button's only handler.
				crossOnMoreApps.GetComponent<UIButton>().onClick.Clear();
				crossOnMoreApps.GetComponent<UIButton>().onClick.Add(new EventDelegate(ExitForCrossOnMoreApps));
		}
		else
		{
				// Without a more-apps page, Escape on the main menu quits at once.
				Application.Quit();
				}
		}
	}

	/// <summary>
	/// Quits when the more-apps cross button is pressed from the main menu path.
	/// </summary>
	void ExitForCrossOnMoreApps()
	{
		Application.Quit();
	}

		/// <summary>
		/// Back handler wired to each PreviousButton. A selection clone is active only while no
		/// play panel is open, so one Back press either destroys the selection and shows the main
		/// menu, or closes the open play panel and shows the selection.
		/// </summary>
		public void BackFunctionality()
		{
		GoogleMobileAdsDemoScript._instance.ShowBanner();
		SoundManager.instance.audioSource3.Stop();
		SoundManager.instance.ButtonClick();
		SoundManager.instance.audioSource2.Stop();
		
		// This check must come first: after a play-panel branch reactivates the selection, a later
		// check would also close the selection in the same press.
		if(selectionMenuProp.activeSelf)
		{
			SoundManager.instance.backGroundMusicPlay();
			mainMenu.SetActive(true);
			Destroy(selectionMenuProp);
		}
		
		
		if(char1GameplayProp)
		{
			selectionMenuProp.SetActive (true);
			
			GameObject.Find ("char1").transform.localPosition = new Vector3 (-100f, 100f, 0f);
			GameObject.Find ("char1").transform.localScale = new Vector3 (25f, 25f, 0f);
			GameObject.Find ("char1").transform.localRotation = Quaternion.Euler (0f, 0f, 8f);
			
			GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char3").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char4").GetComponent<BoxCollider> ().enabled = true;
			Destroy(char1GameplayProp);
		}
		
		if(char2GameplayProp)
		{
			selectionMenuProp.SetActive (true);
			
			GameObject.Find ("char2").transform.localPosition = new Vector3 (100f, 100f, 0f);
			GameObject.Find ("char2").transform.localScale = new Vector3 (25f, 25f, 0f);
			GameObject.Find ("char2").transform.localRotation = Quaternion.Euler (0f, 0f, 8f);
			
			GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char3").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char4").GetComponent<BoxCollider> ().enabled = true;
			Destroy(char2GameplayProp);
		}
		
		if(char3GameplayProp)
		{
			selectionMenuProp.SetActive (true);
			
			GameObject.Find ("char3").transform.localPosition = new Vector3 (-100f, -140f, 0f);
			GameObject.Find ("char3").transform.localScale = new Vector3 (25f, 25f, 0f);
			GameObject.Find ("char3").transform.localRotation = Quaternion.Euler (0f, 0f, 8f);
			
			GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char3").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char4").GetComponent<BoxCollider> ().enabled = true;
			Destroy(char3GameplayProp);
		}
		
		if(char4GameplayProp)
		{
			selectionMenuProp.SetActive (true);
			
			GameObject.Find ("char4").transform.localPosition = new Vector3 (100f, -140f, 0f);
			GameObject.Find ("char4").transform.localScale = new Vector3 (25f, 25f, 0f);
			GameObject.Find ("char4").transform.localRotation = Quaternion.Euler (0f, 0f, 8f);
			
			GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char3").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("char4").GetComponent<BoxCollider> ().enabled = true;
			Destroy(char4GameplayProp);
		}
	}


	public void facebook()
	{
		// Opens a fixed web page in the device's browser.
		Application.OpenURL("https://www.facebook.com/pages/Example-Game-Page/000000000000000");
	}

}
