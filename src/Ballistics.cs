/*
 * Moves a projectile each frame along a direction fixed once after spawning. It is removed after
 * one second, past 30 units on either axis, or on its first trigger contact, where the owner
 * string decides whether it hits enemies or the player.
 */
using UnityEngine;

public class Ballistics : MonoBehaviour {
    private float speed;
    private Vector2 dir;
    private string owner;

    void Awake() {
        dir = new Vector2 (0, 0);
        speed = 8f;
        owner = "";
        Destroy (gameObject, 1f);
    }

    void Update() {
        ShootForth ();
    }

    void ShootForth() {
        transform.Translate (dir * speed * Time.deltaTime);
        if (transform.position.x > 30 || transform.position.x < -30 ||
            transform.position.y > 30 || transform.position.y < -30) {
            Destroy (gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if (owner == "Player") {
            if (other.gameObject.CompareTag ("Enemy")) {
                ScoreManager.curScore += other.gameObject.GetComponent<EnemyCharacter> ().getPoints ();
                other.gameObject.GetComponent<EnemyCharacter> ().Death ();
                // Each kill adds 0.01 while highness is under 0.5, so it stops rising near 0.5.
                if (HighNoon.highness < 0.5f)
                    HighNoon.highness += 0.01f;
            }
        }
        else if (owner == "Enemy") {
            if (other.gameObject.CompareTag ("Player"))
                other.gameObject.GetComponent<PlayerCharacter> ().Death ();
        }
        Destroy (gameObject);
    }

    public void SetDirection(Vector2 dir) {
        // Only the first nonzero direction is kept; later calls are ignored.
        if (this.dir == Vector2.zero)
            this.dir = dir;
    }

    public void SetOwner(string owner) {
        this.owner = owner;
    }

    public Vector2 GetDir() {
        return dir;
    }
}
