/*
 * Base for movers: it holds speed and facing, and requires a Move(h, v) implementation.
 */
using UnityEngine;

public abstract class Movement : MonoBehaviour {
    protected float speed;
    protected bool faceRight;

    public abstract void Move(float h, float v);
}
