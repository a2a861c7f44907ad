/*
 * Enemy that uses the shared chase behaviour and is worth 100 points.
 */
using UnityEngine;

public class BubblemanCharacter : EnemyCharacter {

    protected override void Awake() {
        base.Awake ();
        points = 100;
    }
}
