/*
 * Holds the camera at its starting offset from the player each frame, and stops following once the
 * player object is destroyed.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {
    private Transform player;
    private Vector3 offset;

    void Awake() {
        player = GameObject.FindGameObjectWithTag ("Player").transform;
        offset = transform.position - player.position;
    }

    void Update () {
		if (player != null) {
			transform.position = player.position + offset;
		}
	}
}
