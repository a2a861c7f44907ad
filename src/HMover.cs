/*
 * Patrols along x at 7 units per second, reversing once it passes 6 or -6.
 */
using UnityEngine;

public class HMover : MonoBehaviour {
    private Vector2 dir = new Vector2(1, 0);

	void Update () {
        if (transform.position.x > 6)
            dir.x = -1;
        else if (transform.position.x < -6)
            dir.x = 1;

        transform.Translate (dir * 7 * Time.deltaTime);
    }
}
