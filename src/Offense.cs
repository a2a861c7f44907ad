/*
 * Spawns a bullet at this object's position, tags it with an owner and aims it left or right by
 * facing. Callers tick Cooldown each frame and fire only once it reaches zero.
 */
using UnityEngine;

public class Offense : MonoBehaviour {
    public GameObject bullet;
    protected Vector2 aim;
    protected float cooldown;

    protected virtual void Awake() {
        aim = new Vector2 (1, 0);
        cooldown = 0.5f;
    }

    public virtual void Fire(bool faceRight, string owner) {
        cooldown = 0.5f;
        if (faceRight)
            aim.x = 1;
        else
            aim.x = -1;

        GameObject toShoot = Instantiate (bullet, transform.position, Quaternion.identity);
        toShoot.GetComponent<Ballistics> ().SetOwner (owner);
        toShoot.GetComponent<Ballistics> ().SetDirection (aim);
    }

    public float GetCooldown() {
        return cooldown;
    }

    public void Cooldown() {
        cooldown -= Time.deltaTime;
        // Clamping at 0 makes GetCooldown return 0 rather than a negative value once a shot is
        // ready.
        if (cooldown < 0)
            cooldown = 0;
    }
}
