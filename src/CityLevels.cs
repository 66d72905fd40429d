/*
 * Runs the level selection screen for ten levels. Each levelN handler stores N in the static
 * levelNo, hides the three button groups and opens the info panel with message N; backToPanel
 * undoes this. next shows the loading view and starts levelLoad, which swaps banner ads and loads
 * Gameplay after five seconds. Update hides lock overlay lN+1 once the lvN pref is 1, and left and
 * right switch between two pages of level buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class CityLevels : MonoBehaviour {

    public AudioClip click;
    GameObject ausioSource;

    public GameObject Loading;

    public GameObject Buttons;

    public GameObject Buttons1;

    public GameObject Buttons2;

    public GameObject infoPanel;

    public GameObject msg1;

    public GameObject msg2;

    public GameObject msg3;

    public GameObject msg4;

    public GameObject msg5;

    public GameObject msg6;

    public GameObject msg7;

    public GameObject msg8;

    public GameObject msg9;

    public GameObject msg10;



    public GameObject firstTen;

    public GameObject secondFive;

    public GameObject l2;

    public GameObject l3;

    public GameObject l4;

    public GameObject l5;

    public GameObject l6;

    public GameObject l7;

    public GameObject l8;

    public GameObject l9;

    public GameObject l10;


    public GameObject musicPause;
    public GameObject soundPause;

    /// <summary>
    /// Number of the chosen level, 1 to 10, or 0 before a choice. It is static, so it keeps its
    /// value after Gameplay loads, and Start resets it to 0 on each visit.
    /// </summary>
    public static int levelNo=0;

    private static CityLevels instance;
    public static CityLevels Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Lock overlays are not touched here; Update hides them from the first frame.
    /// </summary>
    void Start()
    {
        instance = this;
        Time.timeScale = 1;
        levelNo=0;
        firstTen.SetActive(true);

        secondFive.SetActive(false);
        
        // 1 turns the AudioSource off and 2 turns it on; other values, including 0 for a missing
        // key, leave it as the scene set it.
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

    void Update()
    {
         // The click source is looked up by name every frame, and the handlers use whatever the
         // last lookup found.
         ausioSource = GameObject.Find("Click");

        // Escape does the same as the back button: click, load Menu, then call BackPress1 on
        // AdsManager.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
            Application.LoadLevel("Menu");

            AdsManager.Instance.BackPress1();


        }



        // Completing level N is recorded as lvN equal to 1, which hides lN+1, the overlay on the
        // next level's button. Example: lv3 set to 1 hides l4 and leaves l5 to l10 in place.
        // Overlays are only hidden here, never shown again, and level 1 has no overlay.
        if (PlayerPrefs.GetInt("lv1") == 1)
        {
            l2.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv2") == 1)
        {
            l3.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv3") == 1)
        {
            l4.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv4") == 1)
        {
            l5.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv5") == 1)
        {
            l6.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv6") == 1)
        {
            l7.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv7") == 1)
        {
            l8.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv8") == 1)
        {
            l9.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv9") == 1)
        {
            l10.SetActive(false);
        }




}

    /// <summary>
    /// The ten level handlers differ only in the number stored and the message shown; msgN stays
    /// active until backToPanel hides all ten.
    /// </summary>
    public void level1()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoPanel.SetActive(true);
        Buttons.SetActive(false);
        Buttons1.SetActive(false);
        Buttons2.SetActive(false);

        levelNo=1;
        msg1.SetActive(true);
    }

   
    public void level2()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoPanel.SetActive(true);
        Buttons.SetActive(false);
        Buttons1.SetActive(false);
        Buttons2.SetActive(false);
        
        levelNo=2;
        msg2.SetActive(true);

    }

    public void level3()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoPanel.SetActive(true);
        Buttons.SetActive(false);
        Buttons1.SetActive(false);
        Buttons2.SetActive(false);
     

        levelNo=3;
        msg3.SetActive(true);
    }

    public void level4()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoPanel.SetActive(true);
        Buttons.SetActive(false);
        Buttons1.SetActive(false);
        Buttons2.SetActive(false);
     

        levelNo=4;
        msg4.SetActive(true);
    }

    public void level5()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoPanel.SetActive(true);
        Buttons.SetActive(false);
        Buttons1.SetActive(false);
        Buttons2.SetActive(false);
     

        levelNo=5;
        msg5.SetActive(true);
    }

    public void level6()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoPanel.SetActive(true);
        Buttons.SetActive(false);
        Buttons1.SetActive(false);
        Buttons2.SetActive(false);


        levelNo=6;
        msg6.SetActive(true);
    }


    public void level7()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoPanel.SetActive(true);
        Buttons.SetActive(false);
        Buttons1.SetActive(false);
        Buttons2.SetActive(false);
        

        levelNo=7;
        msg7.SetActive(true);
    }

    public void level8()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoPanel.SetActive(true);
        Buttons.SetActive(false);
        Buttons1.SetActive(false);
        Buttons2.SetActive(false);
       

        levelNo=8;
        msg8.SetActive(true);
    }

    public void level9()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoPanel.SetActive(true);
        Buttons.SetActive(false);
        Buttons1.SetActive(false);
        Buttons2.SetActive(false);

       
        levelNo=9;
        msg9.SetActive(true);
    }

    public void level10()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoPanel.SetActive(true);
        Buttons.SetActive(false);
        Buttons1.SetActive(false);
        Buttons2.SetActive(false);
       

        levelNo=10;
        msg10.SetActive(true);
    }

    /// <summary>
    /// Loading is shown before the coroutine starts, so the screen stays covered during its
    /// five-second wait; the info panel closes and levelNo keeps its value.
    /// </summary>
    public void next()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        this.Loading.SetActive(true);
        infoPanel.SetActive(false);
        StartCoroutine("levelLoad");
    }

    public void back()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Menu");

        AdsManager.Instance.BackPress1();


    }

    /// <summary>
    /// Hides all ten messages rather than only the current one, so it works whichever level was
    /// opened.
    /// </summary>
    public void backToPanel()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Buttons.SetActive(true);
        Buttons1.SetActive(true);
        Buttons2.SetActive(true);
        infoPanel.SetActive(false);
        msg1.SetActive(false);
        msg2.SetActive(false);
        msg3.SetActive(false);
        msg4.SetActive(false);
        msg5.SetActive(false);
        msg6.SetActive(false);
        msg7.SetActive(false);
        msg8.SetActive(false);
        msg9.SetActive(false);
        msg10.SetActive(false);
        AdsManager.Instance.BackPress1();


    }


    /// <summary>
    /// The two small top banners are hidden and the two large bottom banners shown before the wait,
    /// so they appear during the loading view. WaitForSeconds uses scaled time, which Start set to
    /// 1, and Gameplay then loads with levelNo still holding the chosen number.
    /// </summary>
    IEnumerator levelLoad()
    {



        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();

        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();



        yield return new WaitForSeconds(5);
		Application.LoadLevel("Gameplay");
		
	}


    /// <summary>
    /// left shows the first page of level buttons and right shows the second; exactly one page is
    /// visible at a time, and Start opens on the first.
    /// </summary>
    public void left()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        firstTen.SetActive(true);

        secondFive.SetActive(false);
    }


    public void right()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        firstTen.SetActive(false);

        secondFive.SetActive(true);

    }





    /// <summary>
    /// parking, sniper and bike each open a fixed external link with Application.OpenURL and change
    /// nothing in the scene.
    /// </summary>
    public void parking()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
        
    }

    public void sniper()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");

    }
    public void bike()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamethree");

    }

}
