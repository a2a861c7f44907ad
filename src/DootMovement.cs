/*
 * Moves the enemy by translation at 2 units per second, flips the sprite when horizontal input
 * turns it, and reports its facing for firing.
 */
using UnityEngine;

public class DootMovement : EnemyMovement {

    protected override void Awake() {
        base.Awake ();
        speed = 2f;
        faceRight = true;
    }

    public void Move(float h, float v) {
        if ((h > 0 && !faceRight) || (h < 0 && faceRight)) {
            faceRight = !faceRight;
            Vector3 scale = transform.localScale;
            scale.x *= -1;
            transform.localScale = scale;
        }
        Vector2 direction = new Vector2 (h, v);
        transform.Translate (direction * speed * Time.deltaTime);
    }

    public bool IsFacingRight() {
        return faceRight;
    }
}
