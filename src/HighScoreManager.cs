/*
 * Shows GameManager's static high score in this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScoreManager : MonoBehaviour {

    Text text;

    void Awake () {
        text = GetComponent<Text>();
    }

    void Update () {
        text.text = "Hi: " + GameManager.highscore;
    }
}
