/*
 * Enemy movement that keeps the base chase logic at 3 units per second.
 */
using UnityEngine;

public class BubblemanMovement : EnemyMovement {

    protected override void Awake() {
        base.Awake ();
        speed = 3f;
    }
}
