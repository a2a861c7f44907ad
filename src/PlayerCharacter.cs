/*
 * Reads keyboard input each frame to move, shoot and dash the player, and pushes the player back
 * with forces when it leaves a set box. On death it records the high score, clears the playing
 * flag and highness, and triggers the HUD death animation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerCharacter : MonoBehaviour {
    public GameObject explosion;
    private PlayerMovement movement;
    private Rigidbody2D rb;
    private Offense offense;
    private PlayerSkill skill;
    
    void Awake() {
        movement = GetComponent<PlayerMovement> ();
        rb = GetComponent<Rigidbody2D> ();
        offense = GetComponentInChildren<Offense> ();
        skill = GetComponent<PlayerSkill> ();
    }
	
	void Update () {
        Command ();
        CheckBounds ();
    }

    void Command() {
        float h = 0;
        float v = 0;

        // vertical movement
        if (Input.GetKey (KeyCode.W))
            v = 1;

        // horizontal movement
        if (Input.GetKey (KeyCode.A))
            h = -1;

        // S and D are read after W and A, so holding W with S gives v = -1, and holding A with D
        // gives h = 1.
        if (Input.GetKey (KeyCode.S))
            v = -1;

        if (Input.GetKey (KeyCode.D))
            h = 1;

        // The cooldown ticks before the fire check, so a shot can happen on the same frame the
        // timer reaches zero.
        offense.Cooldown ();
        if (Input.GetKey(KeyCode.K) && offense.GetCooldown()<=0) {
            offense.Fire (movement.IsFacingRight(), "Player");
        }

        // movement skill
        if (Input.GetKeyDown (KeyCode.L)) {
            Debug.Log ("Nepped in skill!!");
            skill.Dash ();
        }

        movement.Move(h, v);
    }

    void CheckBounds() {
        // Each frame spent outside x from -6.5 to 6.5 or y from -3.5 to -1 adds a 500-unit push
        // back inward.
        if (transform.position.x > 6.5)
            rb.AddForce (new Vector2 (-500, 0));
        if (transform.position.x < -6.5)
            rb.AddForce (new Vector2 (500, 0));
        if (transform.position.y > -1)
            rb.AddForce(new Vector2(0, -500));
        if (transform.position.y < -3.5)
            rb.AddForce(new Vector2(0, 500));
    }

    public void Death() {
        Instantiate (explosion, transform.position, Quaternion.identity);
        Destroy (gameObject);
        GameManager.instance.SetHighScore(ScoreManager.curScore);
        GameManager.instance.SetPlayStatus(false);
        HighNoon.highness = 0;
        Animator HUDanim = GameObject.FindGameObjectWithTag ("HUD").GetComponent<Animator>();
        HUDanim.SetTrigger ("Death");
        GameManager.instance.SetPlayStatus(false);
    }
}
