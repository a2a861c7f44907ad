/*
 * Enemy that uses the shared chase behaviour and is worth 200 points per kill.
 */
using UnityEngine;

public class EgyptthingsCharacter : EnemyCharacter {

    protected override void Awake() {
        base.Awake ();
        points = 200;
    }
}
