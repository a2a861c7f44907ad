/*
 * Moves an enemy at a steady horizontal speed along a stored base point while adding a vertical
 * sine offset, flipping sprite and direction when told to turn.
 */
using UnityEngine;

public class DoggoMovement : EnemyMovement {
    protected Vector2 axis;
    /// <summary>
    /// pos is the unshifted track; the sine offset is added only when writing transform.position,
    /// so it never accumulates.
    /// </summary>
    protected Vector2 pos;
    private Vector2 direction;
    private float frequency = 10f;
    private float magnitude = 2f;

    protected override void Awake() {
        pos = new Vector2 (transform.position.x, transform.position.y);
        axis = new Vector2 (0, 1);
        direction = new Vector2 (1, 0);
        faceRight = true;
        speed = 5f;
    }

    public void Move(float h, float v) {
        if ((h > 0 && !faceRight) || (h < 0 && faceRight)) {
            faceRight = !faceRight;
            Vector3 scale = transform.localScale;

            if (faceRight)
            {
                direction.x = 1;              
                scale.x = 1;
            } 
            else
            {
                direction.x = -1;               
                scale.x = -1;
            }
            transform.localScale = scale;
        }
        SineMovement (frequency, magnitude);
    }

    void SineMovement(float frequency, float magnitude) {
        pos += direction * Time.deltaTime * speed;
        // With frequency 10 and magnitude 2, the object swings 2 units to each side of pos,
        // completing a cycle about every 0.63 seconds.
        transform.position = pos + axis * Mathf.Sin (Time.time * frequency) * magnitude;
    }
}
