/*
 * A pickup that adds 5 to a static coin total shared by every coin, shows the total in LevelScore,
 * plays the coin sound and destroys itself 0.2 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


using UnityEngine.UI;
public class CoinCollect : MonoBehaviour {
   
    public GameObject coinSound;
    private static int totalRewardCoins;
    public Text LevelScore;
    private int prefabScorer;
    private bool collected;

	// Use this for initialization
	void Start () {
	
	}
    	
	// Update is called once per frame
	void Update () {
        
	}

    public void OnTriggerEnter(Collider col)
    {
        // collected stops a second Player contact within those 0.2 seconds from counting twice.
        if (!collected && col.transform.root.gameObject.tag == "Player")
        {
            collected = true;
            totalRewardCoins = 5 + totalRewardCoins;
            LevelScore.text = totalRewardCoins.ToString();
            coinSound.SetActive(true);
            StartCoroutine("des");
            


        }
        

    }
    IEnumerator des()
    {
        yield return new WaitForSeconds(0.2f);

        Destroy(this.gameObject);

        coinSound.SetActive(false);

    }
	

}
