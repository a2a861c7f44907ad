/*
 * Base enemy that finds the player when it wakes, picks a sign per axis toward the player each
 * frame and passes it to its movement component. On death it spawns an explosion and removes
 * itself.
 */
using UnityEngine;

public class EnemyCharacter : MonoBehaviour {
    public GameObject explosion;
    protected EnemyMovement movement;
    protected Transform target;
    protected int points;

    protected virtual void Awake() {
        movement = GetComponent<EnemyMovement> ();
        target = GameObject.FindGameObjectWithTag ("Player").transform;
        points = 100;
    }
	
	void Update () {
        if(target != null)
            Command ();
	}

    protected virtual void Command() {
        float x = 0;
        float y = 0;
        // Only the sign matters: with the player at an offset of (3, -0.2), the enemy moves by (1,
        // -1), and an axis with no difference gives 0.
        float dirX = target.position.x - transform.position.x;
        float dirY = target.position.y - transform.position.y;

        if (dirX > 0)
            x = 1;
        if (dirX < 0)
            x = -1;
        if (dirY > 0)
            y = 1;
        if (dirY < 0)
            y = -1;

        movement.Move(x, y);
    }

    public void Death() {
        Instantiate (explosion, transform.position, Quaternion.identity);
        Destroy (gameObject);
    }

    public int getPoints() {
        return points;
    }
}
