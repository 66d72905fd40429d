/*
 * Sets the static detectDropPoint when any collider under a Player-tagged root enters; Start
 * clears it.
 */
using UnityEngine;

public class DropPoint : MonoBehaviour {

    public static bool detectDropPoint;

    // Use this for initialization
    void Start()
    {
        detectDropPoint = false;
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.transform.root.gameObject.tag == "Player")
        {
           
            detectDropPoint = true;
        }




    }
}
