/*
 * Enemy that each frame rolls a whole number from 0 to 9: a roll of 1 to 3 queues a random
 * waypoint, 4 to 6 asks to fire at the player, and any other roll steps toward the oldest
 * waypoint. Its offense gets the player's current transform every frame, fires only when the roll
 * allows and the cooldown has run out, and otherwise counts the cooldown down. Movement runs every
 * frame, with zero input on rolls that do not move it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DootCharacter : EnemyCharacter {
    private DootOffense offense;
    private DootMovement dootMovement;
    private Queue<Vector2> locations;

    protected override void Awake() {
        base.Awake ();
        locations = new Queue<Vector2> ();
        offense = GetComponentInChildren<DootOffense> ();
        dootMovement = GetComponent<DootMovement> ();
        points = 150;
    }

    void Update() {
        if (target != null)
            Command ();
    }

    protected override void Command() {
        float x = 0;
        float y = 0;
        bool fire = false;
        int decision = Random.Range (0, 10);
        Debug.Log (decision);

        switch (decision) {
        case 1: case 2: case 3:
            // The int overload yields a whole x from -6 to 5.
            float rndX = Random.Range(-6,6);
            float rndY = Random.Range(2.35f, -2.35f);
            locations.Enqueue(new Vector2(rndX, rndY));
            break;
        case 4: case 5: case 6:
            fire = true;
            break;
        default:
            // Waypoints are served in the order they were queued; with the queue empty, the enemy
            // stands still this frame.
            if (locations.Count > 0) {
                if (locations.Peek ().x > transform.position.x)
                    x = 1;
                else
                    x = -1;

                if (locations.Peek ().y > transform.position.y)
                    y = 1;
                else
                    y = -1;

                // The head point is removed on arrival, once both axes are within 0.1 of it, a little
                // more than the 0.04 the enemy moves per axis each frame.
                if (Mathf.Abs (locations.Peek ().x - transform.position.x) < 0.1f)
                    if (Mathf.Abs (locations.Peek ().y - transform.position.y) < 0.1f)
                        locations.Dequeue ();
            }
            break;
        }

        offense.UpdatePlayerPos (target);
        if (fire && offense.GetCooldown () <= 0 && target != null) {
            offense.Fire (dootMovement.IsFacingRight (), "Enemy");
        } else
            offense.Cooldown ();
        dootMovement.Move (x, y);
    }
}
