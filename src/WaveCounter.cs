/*
 * Shows the current wave number of the WaveManager, found by the GameController tag on wake-up, in
 * this Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaveCounter : MonoBehaviour {

    Text text;
    WaveManager wm;

    void Awake () {
        text = GetComponent<Text>();
        wm = GameObject.FindGameObjectWithTag("GameController").GetComponent<WaveManager>();
    }

    void Update () {
        text.text = "Wave " + wm.GetWaveCount ();
    }
}
