/*
 * Sets normal time scale, waits five real-time-independent seconds, then loads the Menu scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading : MonoBehaviour {

	void Start () {
		Time.timeScale = 1f;

		StartCoroutine ("Menu");
	
	}	
		
	IEnumerator Menu(){
		

		yield return new WaitForSeconds (5f);
		Application.LoadLevel ("Menu");
	}

}
