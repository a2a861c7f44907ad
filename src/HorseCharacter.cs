/*
 * Enemy that uses the shared chase behaviour and is worth 250 points per kill.
 */
using UnityEngine;

public class HorseCharacter : EnemyCharacter {

    protected override void Awake() {
        base.Awake ();
        points = 250;
    }
}
