/*
 * Skips the base Awake, so it starts facing right and moves at 6 units per second.
 */
using UnityEngine;

public class DatboiMovement : EnemyMovement {

    protected override void Awake() {
        speed = 6f;
        faceRight = true;
    }
}
