/*
 * Patrols along y at 7 units per second, reversing once it passes 6 or -6.
 */
using UnityEngine;

public class VMover : MonoBehaviour {
    private Vector2 dir = new Vector2(0, 1);

    void Update() {
        if (transform.position.y > 6)
            dir.y = -1;
        else if (transform.position.y < -6)
            dir.y = 1;

        transform.Translate(dir * 7 * Time.deltaTime);
    }
}
