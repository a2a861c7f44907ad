/*
 * Plays a movie on this object's RawImage and switches to the title scene when K is pressed or the
 * movie stops playing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayMovie : MonoBehaviour {
    public MovieTexture movie;

    void Start () {
        GetComponent<RawImage>().texture = movie;
        movie.Play();
    }
	
	void Update () {
        if (Input.GetKeyDown(KeyCode.K)) {
            movie.Stop();
            SceneManager.LoadScene("TitleScreen");
        }
        if (!movie.isPlaying)
        {
            SceneManager.LoadScene("TitleScreen");
        }
    }
}
