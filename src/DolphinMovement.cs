/*
 * Enemy movement that flips the sprite on turning and pushes its Rigidbody2D with a force instead
 * of translating it.
 */
using UnityEngine;

public class DolphinMovement : EnemyMovement {
    private Rigidbody2D rb;

    protected override void Awake() {
        base.Awake ();
        speed = 3f;
        faceRight = true;
        rb = GetComponent<Rigidbody2D> ();
    }

    public override void Move(float h, float v) {
        if ((h > 0 && !faceRight) || (h < 0 && faceRight)) {
            faceRight = !faceRight;
            Vector3 scale = transform.localScale;
            scale.x *= -1;
            transform.localScale = scale;
        }
        Vector2 direction = new Vector2 (h, v);
        // An input of (1, 1) adds a force of about 3 times deltaTime on each axis every frame.
        rb.AddForce (direction * speed * Time.deltaTime);
    }
}
