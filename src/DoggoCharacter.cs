/*
 * Enemy that turns left or right toward the player each frame and passes that choice to its
 * sine-wave mover; its Awake replaces the base one entirely.
 */
using UnityEngine;

public class DoggoCharacter : EnemyCharacter {
    protected DoggoMovement doggoMovement;
    protected float pathFrequency;
    protected float pathMagnitude;

    protected override void Awake() {
        doggoMovement = GetComponent<DoggoMovement> ();
        target = GameObject.FindGameObjectWithTag ("Player").transform;
        pathFrequency = 10f;
        pathMagnitude = 2f;
        points = 200;
    }

    void Update() {
        if (target != null)
            Command ();
    }

    protected override void Command() {
        float x = 1;
        float y = 1;
        float dirX = target.position.x - transform.position.x;

        // When the player is level on x, the default of 1 stays; the mover ignores the y value.
        if (dirX > 0)
            x = 1;
        if (dirX < 0)
            x = -1;

        doggoMovement.Move(x, y);
    }
}
