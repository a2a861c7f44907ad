/*
 * Kills the player on entering this object's trigger; other objects pass unaffected.
 */
using UnityEngine;

public class Hazard : MonoBehaviour {

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.CompareTag ("Player")) {
            other.gameObject.GetComponent<PlayerCharacter> ().Death ();
        }
    }
}
