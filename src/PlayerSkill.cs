/*
 * Runs the player's dash: Dash arms a countdown from the current animation's length. While it
 * lasts, each physics step disables the collider and sets a 15-unit velocity sideways by facing,
 * or up or down if W or S was just pressed. Once the countdown ends, the collider returns,
 * velocity is zeroed each step and the Dashed flag clears.
 */
using UnityEngine;

public class PlayerSkill : MonoBehaviour {
    private Rigidbody2D rb;
    private CapsuleCollider2D collide;
    private Animator anim;
    private float duration;
    private PlayerMovement movement;

    public enum DashState {
        Ready,
        Dashing,
        Cooldown
    }

    void Awake() {
        rb = GetComponent<Rigidbody2D> ();
        collide = GetComponent<CapsuleCollider2D>();
        anim = GetComponent<Animator>();
        movement = this.gameObject.GetComponent<PlayerMovement> ();        
    }

    void FixedUpdate() {
        if (duration > 0) {
            // Disable collider
            collide.enabled = false;
            // Determine direction
            Vector2 dashVelocity = new Vector2 (1, 0);
            if (movement.IsFacingRight ())
                dashVelocity.x = 15;
            else
                dashVelocity.x = -15;

            if (Input.GetKeyDown (KeyCode.W))
                dashVelocity = new Vector2 (0, 15);
            else if (Input.GetKeyDown (KeyCode.S))
                dashVelocity = new Vector2 (0, -15);

            rb.velocity = dashVelocity;
            --duration;     
        }
        else {
            //can dash
            anim.SetBool("Dashed", false);
            collide.enabled = true;
            rb.velocity = Vector2.zero;
        }
    }

    public void Dash() {
        bool alreadyDashed = anim.GetBool ("Dashed");
        if (!alreadyDashed) {
            anim.SetBool ("Dashed", true);
            // Length times 50 counts physics steps at 50 steps per second, so a 0.4-second clip
            // gives 20 steps.
            duration = ((anim.GetCurrentAnimatorStateInfo(0).length) * 50);
            // since this is a physics-based acutal translation of space, don't use Time.deltaTime
        }
    }
}
