/*
 * Creates a copy of the summon object at this position once per second, for as long as this
 * component runs.
 */
using UnityEngine;

public class Summoning : MonoBehaviour {
    public GameObject summon;
    private float cooldown;

    private void Awake() {
        cooldown = 1;
    }

    void Update () {
        cooldown -= Time.deltaTime;
        if (cooldown <= 0) {
            Instantiate (summon, transform.position, Quaternion.identity);
            cooldown = 1;
		}
	}
}
