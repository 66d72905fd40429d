/*
 * Drives a five-car selection screen whose state is the static Counter index, 0 to 4. The arrow
 * handlers only change Counter, and Update redraws every frame from it: it shows one car model
 * with its details, then picks the unlocked or locked-and-Buy buttons from the PlayerPrefs flags
 * car2 to car5, while car1 needs no flag. btn_buy takes the car's price from the TotalScore pref
 * and sets its flag, so the next Update switches the buttons. Start resets Counter and applies the
 * saved music and sound settings, and next, back and Escape leave the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CarSelection: MonoBehaviour {

    [Header("Cars")]
    [SerializeField]
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;


    [Space(5)]
    [Header("Cars Details")]
    [SerializeField]
    public GameObject car1Details;
    public GameObject car2Details;
    public GameObject car3Details;
    public GameObject car4Details;
    public GameObject car5Details;
    

    [Space(5)]
    [Header("Buttons")]
    [SerializeField]
    public GameObject locked;
    public GameObject unlockd;
	public GameObject buy;
    public GameObject btnNext;
	public GameObject LeftArrow;
	public GameObject RightArrow;
    

    [Space(5)]
    [Header("Panels")]
    [SerializeField]
    public GameObject interNotAvailable;
    public GameObject pleaseSeeCompleteAdd;
    public GameObject errorToloadAdd;
    public GameObject unAableToPurchase;
	public GameObject purchasesccessfully;
    public GameObject purchasesPanel;

    [Space(5)]
    [Header("Others")]
    [SerializeField]
    public Text TotalCoins;
    public AudioClip click;
    public GameObject musicPause;
    public GameObject soundPause;

    
    /// <summary>
    /// Index of the shown car, 0 for car1 up to 4 for car5; CounterLeft and CounterRight keep it
    /// inside that range. Being static, it outlives a scene load, which is why Start sets it back
    /// to 0.
    /// </summary>
    public static int Counter;
    /// <summary>
    /// Raised by next just before the level selection scene loads; static fields keep their value
    /// across scene loads, so it is still true when that scene starts. Start clears it on every
    /// visit.
    /// </summary>
    public  static bool carNext= false;

    /// <summary>
    /// Holds the object named Click, found once in Start; every button handler plays the click
    /// sound through its AudioSource.
    /// </summary>
    GameObject ausioSource;
    int Total;
    int seeAdd;

    private static CarSelection instance;
    /// <summary>
    /// Returns the component whose Start ran last; it stays null until a Start has run.
    /// </summary>
    public static CarSelection Instance
    {
        get
        {
            return instance;
        }
    }

    void Start()
    {
        instance = this;
        // WaitForSeconds in my_method counts scaled time, and timeScale keeps its value across
        // scene loads, so a value of 0 carried over from another scene would keep the success
        // panel from ever closing.
        Time.timeScale = 1;
        Counter = 0;
		carNext = false;

        ausioSource = GameObject.Find("Click");

        // Counter was just set to 0, so this block always runs and shows the first car, unlocked,
        // with no left arrow.
        if (Counter == 0)
        {
            car1.SetActive(true);
            car1Details.SetActive(true);
            car2Details.SetActive(false);
            car3Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
            
			unlockd.SetActive(true);
			locked.SetActive(false);
			buy.SetActive(false);
			LeftArrow.SetActive(false);
			RightArrow.SetActive(true);
			btnNext.SetActive(true);

        }

        // 1 disables and 2 enables the AudioSource; any other value, including the 0 that GetInt
        // returns for a missing key, leaves it as set in the scene.
        if (PlayerPrefs.GetInt("music") == 1)
        {
            musicPause.GetComponent<AudioSource>().enabled = false;

        }

        if (PlayerPrefs.GetInt("music") == 2)
        {
            musicPause.GetComponent<AudioSource>().enabled = true;

        }

        if (PlayerPrefs.GetInt("sound") == 1)
        {
            soundPause.GetComponent<AudioSource>().enabled = false;

        }

        if (PlayerPrefs.GetInt("sound") == 2)
        {
            soundPause.GetComponent<AudioSource>().enabled = true;

        }


    }

    // Update is called once per frame
    void Update()
    {
        
        // The balance is read from PlayerPrefs every frame rather than cached, so a deduction made
        // in btn_buy shows on the next frame.
        Total = PlayerPrefs.GetInt("TotalScore");
        print(Total);
        TotalCoins.text = Total.ToString();
        
        // GetKeyDown is true only on the frame the key goes down, so one press runs this block once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
            // Escape does the same as the back button: click, load Menu, then call BackPress1 on
            // AdsManager.
            Application.LoadLevel("Menu");

            AdsManager.Instance.BackPress1();


        }


		// Each block below hides the other four cars and their details and sets the arrows, with
		// the left arrow hidden at 0 and the right one hidden at 4. Car1 is always unlocked; for
		// Counter 1 to 4, a car flag equal to 1 shows unlocked and Next, and any other value shows
		// locked and Buy.
		if (Counter == 0)
		{
			car1.SetActive(true);
			car1Details.SetActive(true);
			car2Details.SetActive(false);
			car3Details.SetActive(false);
			car4Details.SetActive(false);
			car5Details.SetActive(false);
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			unlockd.SetActive(true);
			locked.SetActive(false);
			buy.SetActive(false);
			btnNext.SetActive(true);
			LeftArrow.SetActive(false);
			RightArrow.SetActive(true);
		}

		if (Counter == 1)
		{
			car2.SetActive(true);
			car2Details.SetActive(true);
			car1Details.SetActive(false);
			car3Details.SetActive(false);
			car4Details.SetActive(false);
			car5Details.SetActive(false);
			car1.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			LeftArrow.SetActive(true);
			RightArrow.SetActive(true);

			// Example: with Counter at 1 and car2 never bought, GetInt returns 0, so the locked
			// badge and Buy appear and Next is hidden.
			if (PlayerPrefs.GetInt("car2") == 1)
			{

				unlockd.SetActive(true);
				locked.SetActive(false);
				buy.SetActive(false);
				btnNext.SetActive(true);
			}

			else
			{
				unlockd.SetActive(false);
				locked.SetActive(true);
				buy.SetActive(true);
				btnNext.SetActive(false);
			}

		}

		if (Counter == 2)
		{
			car3.SetActive(true);
			car3Details.SetActive(true);
			car2Details.SetActive(false);
			car1Details.SetActive(false);
			car4Details.SetActive(false);
			car5Details.SetActive(false);
			car2.SetActive(false);
			car1.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			LeftArrow.SetActive(true);
			RightArrow.SetActive(true);

			if (PlayerPrefs.GetInt("car3") == 1)
			{

				unlockd.SetActive(true);
				locked.SetActive(false);
				buy.SetActive(false);
				btnNext.SetActive(true);
			}

			else
			{
				unlockd.SetActive(false);
				locked.SetActive(true);
				buy.SetActive(true);
				btnNext.SetActive(false);
			}



		}

		if (Counter == 3)
		{
			car4.SetActive(true);
			car4Details.SetActive(true);
			car2Details.SetActive(false);
			car3Details.SetActive(false);
			car1Details.SetActive(false);
			car5Details.SetActive(false);
			car2.SetActive(false);
			car3.SetActive(false);
			car1.SetActive(false);
			car5.SetActive(false);
			LeftArrow.SetActive(true);
			RightArrow.SetActive(true);

			if (PlayerPrefs.GetInt("car4") == 1)
			{

				unlockd.SetActive(true);
				locked.SetActive(false);
				buy.SetActive(false);
				btnNext.SetActive(true);
			}

			else
			{
				unlockd.SetActive(false);
				locked.SetActive(true);
				buy.SetActive(true);
				btnNext.SetActive(false);
			}
		}

		if (Counter == 4)
		{
			car5.SetActive(true);
			car5Details.SetActive(true);
			car2Details.SetActive(false);
			car3Details.SetActive(false);
			car1Details.SetActive(false);
			car4Details.SetActive(false);
			car2.SetActive(false);
			car1.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			LeftArrow.SetActive(true);
			RightArrow.SetActive(false);


			if (PlayerPrefs.GetInt("car5") == 1)
			{

				unlockd.SetActive(true);
				locked.SetActive(false);
				buy.SetActive(false);
				btnNext.SetActive(true);
			}

			else
			{
				unlockd.SetActive(false);
				locked.SetActive(true);
				buy.SetActive(true);
				btnNext.SetActive(false);
			}

		}



	}


    /// <summary>
    /// Prices rise by 5000 per car: 10000, 15000, 20000 and 25000 for Counter 1 to 4. At Counter 0,
    /// or on a car already owned, nothing changes except the click sound.
    /// </summary>
    public void btn_buy()
    {

		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

        if (Counter == 1)
        {
			
			if (PlayerPrefs.GetInt("car2") != 1)
			{

				int Current = PlayerPrefs.GetInt("TotalScore");
				// Example: a balance of 12000 buying car2 passes the check and leaves 2000; a
				// balance of 9999 opens the unable-to-purchase panel instead, and nothing is
				// saved.
				if (PlayerPrefs.GetInt("TotalScore") >= 10000)
				{
					Current = Current - 10000;
					PlayerPrefs.SetInt("TotalScore", Current);
					PlayerPrefs.SetInt("car2", 1);
					// The coroutine is started by name, so this string must match the method name
					// my_method exactly.
					StartCoroutine("my_method");
				}

				else
				{
					unAableToPurchase.SetActive(true);
				}

			}

        }

        if (Counter == 2)
        {
			if (PlayerPrefs.GetInt("car3") != 1)
			{

				int Current = PlayerPrefs.GetInt("TotalScore");
				if (PlayerPrefs.GetInt("TotalScore") >= 15000)
				{
					Current = Current - 15000;
					PlayerPrefs.SetInt("TotalScore", Current);
					PlayerPrefs.SetInt("car3", 1);
					StartCoroutine("my_method");
				}

				else
				{
					unAableToPurchase.SetActive(true);
				}
			}		
        }

        if (Counter == 3)
        {

			if (PlayerPrefs.GetInt("car4") != 1)
			{

				int Current = PlayerPrefs.GetInt("TotalScore");
				if (PlayerPrefs.GetInt("TotalScore") >= 20000)
				{
					Current = Current - 20000;
					PlayerPrefs.SetInt("TotalScore", Current);
					PlayerPrefs.SetInt("car4", 1);
					StartCoroutine("my_method");
				}

				else
				{
					unAableToPurchase.SetActive(true);
				}
			}	
        }

        if (Counter == 4)
        {

			if (PlayerPrefs.GetInt("car5") != 1)
			{

				int Current = PlayerPrefs.GetInt("TotalScore");
				if (PlayerPrefs.GetInt("TotalScore") >= 25000)
				{
					Current = Current - 25000;
					PlayerPrefs.SetInt("TotalScore", Current);
					PlayerPrefs.SetInt("car5", 1);
					StartCoroutine("my_method");
				}

				else
				{
					unAableToPurchase.SetActive(true);
				}
			}	
        }

	}

	/// <summary>
	/// Shows the success panel for two seconds and then hides it. Update already shows the unlocked
	/// state from the next frame on, since the car flag is now 1.
	/// </summary>
	IEnumerator my_method()
	{

		purchasesccessfully.SetActive(true);

		yield return new WaitForSeconds(2);

		buy.SetActive(false);

		purchasesccessfully.SetActive(false);
	
	}


    public void back()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Menu");
        AdsManager.Instance.BackPress1();

    }

    /// <summary>
    /// Closes every popup panel at once, whichever one was open, then calls BackPress1 on
    /// AdsManager.
    /// </summary>
    public void backToPop()
    {

        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        interNotAvailable.SetActive(false);
        unAableToPurchase.SetActive(false);
        errorToloadAdd.SetActive(false);
		purchasesccessfully.SetActive(false);
        pleaseSeeCompleteAdd.SetActive(false);
        purchasesPanel.SetActive(false);
        AdsManager.Instance.BackPress1();


    }

    /// <summary>
    /// Sets carNext before the scene load so the flag is already in place when City Level Selection
    /// starts.
    /// </summary>
    public void next()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        carNext = true;
		Application.LoadLevel("City Level Selection");
    }


    /// <summary>
    /// Only moves Counter; the display changes on the next Update. At 0 a press does nothing but
    /// play the click.
    /// </summary>
    public void CounterLeft()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

        if (Counter > 0)
        {
            Counter--;
        }
        
    }

    public void CounterRight()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

		// Stops at 4, the last car and the only index where RightArrow is hidden.
		if (Counter < 4)
        {
            Counter++;
        }

    }
    
    /// <summary>
    /// Opens the purchases panel; backToPop closes it again.
    /// </summary>
    public void buyCoins ()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        purchasesPanel.SetActive(true);
    }


}
