/*
 * Shared static highness value, raised by player kills and reset to 0 on the player's death.
 */
using UnityEngine;

public class HighNoon : MonoBehaviour {
    public static float highness;
}
