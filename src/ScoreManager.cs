/*
 * Resets the shared score to 0 when woken and shows it in this Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {
    public static int curScore;
    Text text;

	void Awake () {
        curScore = 0;
        text = GetComponent<Text>();
    }

	void Update () {
        text.text = "Score: " + curScore;
    }
}
