using UnityEngine;

public class SkySpawner : Spawner {

    protected override void Summon() {
        // The int overload excludes the upper bound, so level 3 picks index 0, 1 or 2.
        int rndIndex = Random.Range (0, level);
        Instantiate (spawns [rndIndex], transform.position, Quaternion.identity);
    }
}
