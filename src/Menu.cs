/*
 * Drives the main menu. Start restores time scale, resets the car selection counter and swaps the
 * large bottom banner ads for small top ones. Update then checks the Escape key each frame and
 * mirrors the music and sound preferences onto their audio sources and on/off icons. Button
 * handlers play a click through the audio source that Update looks up, then switch panels, write
 * preferences or load scenes. The music and sound keys hold 1 for off and 2 for on, so a toggle
 * only writes the key and the next Update applies it.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	

	public GameObject buttons;
	public GameObject exitPanel;
	public GameObject controlPanel;
	public AudioClip click;
	private GameObject ausioSource;
	public GameObject settingPanel;
	public GameObject musicPause;
	public GameObject soundPause;
	public GameObject musicOnImg;
	public GameObject musicOFFImg;
	public GameObject soundOnImg;
	public GameObject soundOFFImg;

	/// <summary>
	/// Assigned in Start, so Instance returns null until this menu has started.
	/// </summary>
	private static Menu instance;
	
	void Start () {
		
		instance = this;
		Time.timeScale = 1f;
		CarSelection.Counter = 0;


		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();

		AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();

		
	}


	public static Menu Instance{
		get{ return instance; }
	}

	void Update(){

		// Looked up again every frame. Every handler below that plays a click uses this field, so
		// it needs at least one Update to have run first.
		ausioSource = GameObject.Find ("Click");

		// Escape opens the same exit prompt as the exit button: it hides the main buttons and
		// requests the quit ad.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			exitPanel.SetActive (true);
			buttons.SetActive (false);

			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Quit);
		}

		// A missing key reads as 0, which matches neither 1 nor 2, so the audio and icons keep
		// their scene state until the first toggle.
		if (PlayerPrefs.GetInt ("music") == 1) {
			musicPause.GetComponent<AudioSource> ().enabled = false;
			musicOFFImg.SetActive (true);
			musicOnImg.SetActive (false);

		} if (PlayerPrefs.GetInt ("music") == 2) {
			musicPause.GetComponent<AudioSource> ().enabled = true;
			musicOFFImg.SetActive (false);
			musicOnImg.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("sound") == 1) {
			soundPause.GetComponent<AudioSource> ().enabled = false;
			soundOFFImg.SetActive (true);
			soundOnImg.SetActive (false);
			
		} if (PlayerPrefs.GetInt ("sound") == 2) {
			soundPause.GetComponent<AudioSource> ().enabled = true;
			soundOFFImg.SetActive (false);
			soundOnImg.SetActive (true);
		}
	}

	public void exited(){
		
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		exitPanel.SetActive (true);
		buttons.SetActive (false);

		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Quit);
	}

	public void yes(){
		
		Application.Quit ();
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}
	
	public void no(){
		
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		buttons.SetActive (true);
		exitPanel.SetActive (false);
		
	}
	
	public void play(){
		
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		controlPanel.SetActive (true);
		buttons.SetActive (false);
		
	}
	
	public void more(){
		
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");


	}
	
	public void rate(){
		
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.stuntdrive");


	}
	
	/// <summary>
	/// Closes both the control and settings panels, whichever is open, and brings back the main
	/// buttons.
	/// </summary>
	public void back(){
		
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		buttons.SetActive (true);
		controlPanel.SetActive (false);
		settingPanel.SetActive (false);

		AdsManager.Instance.BackPress1 ();

	}
	
	public void store(){
		
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel ("Store");
		
	}

	/// <summary>
	/// Each control choice stores its scheme under the Control key as Button, Tilt or Steering,
	/// then loads the level selection scene.
	/// </summary>
	public void buttonControl(){
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		PlayerPrefs.SetString ("Control", "Button");
		Application.LoadLevel ("City Level Selection");
	}

	public void tiltControl(){
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		PlayerPrefs.SetString ("Control", "Tilt");
		Application.LoadLevel ("City Level Selection");
	}

	public void steeringControl(){
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		PlayerPrefs.SetString ("Control", "Steering");
		Application.LoadLevel ("City Level Selection");
	}


	public void setting(){
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		settingPanel.SetActive(true);
		buttons.SetActive(false);
	}

	public void music(){
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);

		// Any value but 1 becomes 1 (off), so from an unset 0 the first press turns music off; 1
		// becomes 2 (on).
		if (PlayerPrefs.GetInt ("music") != 1) {
			PlayerPrefs.SetInt ("music", 1);

		} else {
			PlayerPrefs.SetInt ("music", 2);}

	}

	/// <summary>
	/// Same toggle as music, on the sound key.
	/// </summary>
	public void sound(){
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		
		if (PlayerPrefs.GetInt ("sound") != 1) {
			PlayerPrefs.SetInt ("sound", 1);
			
		} else {
			PlayerPrefs.SetInt ("sound", 2);}	
		
	}


	/// <summary>
	/// These store links open without the click sound.
	/// </summary>
	public void parking(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.parking");
	}

	public void sniper(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sniper");
	}

	public void bike(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bike");
	}





}
