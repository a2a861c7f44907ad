/*
 * Player shots reset the cooldown scaled down by highness: at highness 0.5, the 0.5-second wait
 * becomes 0.25 seconds.
 */
using UnityEngine;

public class PlayerOffense : Offense {

    public override void Fire(bool faceRight, string owner) {
        base.Fire (faceRight, owner);
        SetCooldown (0.5f);
    }

    public void SetCooldown(float cooldown) {
        this.cooldown = cooldown - cooldown * HighNoon.highness;
    }
}
