/*
 * Moves the player by translation at speed plus HighNoon.highness, flips the sprite when
 * horizontal input changes facing, and sets the IsWalking animator flag.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {
    private float speed;
    private Animator anim;
    private bool faceRight;

	void Awake () {
        speed = 5f;
        anim = GetComponent<Animator>();
        faceRight = false;
    }

    public void Move(float h, float v) {
        Vector2 direction = new Vector2(h, v);
        Animate(h, v);
        // At highness 0.3 the speed is 5.3 units per second; a diagonal input of (1, 1) covers
        // about 1.41 times that distance.
        transform.Translate(direction * (speed + HighNoon.highness) * Time.deltaTime);
    }

    void Animate(float h, float v) {
        bool isWalking = (h != 0) || v != 0;
        if((h>0 && !faceRight)||(h<0 && faceRight)) {
            faceRight = !faceRight;
            Vector3 scale = transform.localScale;
            scale.x *= -1;
            transform.localScale = scale;
        }       
        anim.SetBool("IsWalking", isWalking);
    }

    public bool IsFacingRight() {
        return faceRight;
    }

    public float GetSpeed() {
        return speed;
    }
    
    public void SetSpeed(float speed) {
        this.speed = speed;
    }
}
