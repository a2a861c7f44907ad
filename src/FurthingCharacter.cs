/*
 * Enemy that uses the shared chase behaviour and is worth 125 points per kill.
 */
using UnityEngine;

public class FurthingCharacter : EnemyCharacter {

    protected override void Awake() {
        base.Awake ();
        points = 125;
    }
}
