using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {
    public static GameManager instance = null;
    private WaveManager waver;
    private bool playing;
    public static int highscore;

    /// <summary>
    /// Keeps a single GameManager across scene loads; a duplicate removes itself.
    /// </summary>
    void Awake() {
        if (instance == null)
            instance = this;
        else if (instance != this) {
            Destroy (gameObject);
            return;
        }
        DontDestroyOnLoad (gameObject);
        // The high score starts at 0 when the first manager wakes, so it is not stored between
        // runs.
        highscore = 0;
        playing = false;
    }
    
    void Update() {
        if (!playing) {
            // K starts play only while not playing; PlayerCharacter.Death sets playing back to
            // false.
            if (Input.GetKeyDown (KeyCode.K)) {
                playing = true;
                // The game scene is loaded by name and must exist in the build settings.
                SceneManager.LoadScene ("Vaporwaves");               
            }
        } else if (waver == null) {
            // The scene loads at the end of the frame, so its controller is found in the next one.
            waver = GameObject.FindGameObjectWithTag ("GameController").GetComponent<WaveManager>();
            waver.Initiate ();
        }
    }

    public void SetPlayStatus(bool status) {
        playing = status;
    }

    /// <summary>
    /// Keeps the larger value, so a lower score never replaces the best one.
    /// </summary>
    public void SetHighScore(int score) {
        if (highscore < score) {
            highscore = score;
        }
    }
}
