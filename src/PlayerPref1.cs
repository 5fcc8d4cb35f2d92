/*
 * Stores 1 under Key when a Player-tagged collider enters this trigger; LevelsLockCode reads such
 * LockN keys.
 */
using UnityEngine;

public class PlayerPref1 : MonoBehaviour {

   
    public string Key;

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt(Key, 1);
        }
    }
}
