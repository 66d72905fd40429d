/*
 * Counts entries into this trigger by objects whose root is tagged Player, in a static counter
 * that Start resets to zero.
 */
using UnityEngine;

public class ResetPosition : MonoBehaviour 
{
	public static int counter;
	void Start () 
	{
		counter = 0;
	}

	public void OnTriggerEnter(Collider col)
	{
		
				
		if (col.transform.root.gameObject.tag == "Player") 
		{
			counter++;
			print (counter);

		}
	}	
}
