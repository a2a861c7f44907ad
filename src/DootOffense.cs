/*
 * Shoots toward the player's position instead of the facing direction, and resets the cooldown to
 * half a second on each shot.
 */
using UnityEngine;

public class DootOffense : Offense {
    private Transform playerPos;

    protected override void Awake() {
        // Skips the base Awake; aim starts at zero and is set by each shot.
        aim = new Vector2 (0, 0);
        cooldown = 0.5f;
        playerPos = GameObject.FindGameObjectWithTag ("Player").transform;
    }

    public override void Fire(bool faceRight, string owner) {
        cooldown = 0.5f;
        // The ray direction runs from this position to the player's, normalised.
        Ray2D ray = new Ray2D (new Vector2 (transform.position.x, transform.position.y), 
            new Vector2 (playerPos.position.x - transform.position.x, playerPos.position.y - transform.position.y));
        // The direction has unit length, so a target 3 units right and 4 units up gives an aim of
        // (0.6, 0.8).
        aim = ray.direction;

        GameObject toShoot = Instantiate (bullet, transform.position, Quaternion.identity);
        toShoot.GetComponent<Ballistics> ().SetOwner (owner);
        toShoot.GetComponent<Ballistics> ().SetDirection (aim);
    }

    public void UpdatePlayerPos(Transform pos) {
        playerPos = pos;
    }
}
