/*
 * Default enemy mover: it flips the sprite when horizontal input changes facing, then translates
 * by (h, v) times speed per second.
 */
using UnityEngine;

public class EnemyMovement : Movement {

    protected virtual void Awake() {
        faceRight = false;
    }

	public override void Move(float h, float v) {
		if ((h > 0 && !faceRight) || (h < 0 && faceRight))
		{
			faceRight = !faceRight;
			Vector3 scale = transform.localScale;
			scale.x *= -1;
			transform.localScale = scale;
		}
		Vector2 direction = new Vector2(h, v);
		transform.Translate(direction * speed * Time.deltaTime);
	}
}
