/*
 * Enemy that uses the shared chase behaviour and is worth 50 points per kill.
 */
using UnityEngine;

public class DabcatCharacter : EnemyCharacter {

    protected override void Awake() {
        base.Awake ();
        points = 50;
    }
}
