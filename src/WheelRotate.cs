/*
 * Spins the body object about its local Y axis at speed degrees per second.
 */
using UnityEngine;

public class WheelRotate : MonoBehaviour {

	public GameObject body;
	public float speed = 4000f;
	void Start () {
	}
	
	void Update () {
		body.transform.Rotate (0, speed * Time.deltaTime, 0);
	}
}
