/*
 * Enemy that uses the shared chase behaviour and is worth 1000 points per kill.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TaraCharacter : EnemyCharacter {
    
    protected override void Awake() {
        base.Awake ();
        points = 1000;
    }
}
