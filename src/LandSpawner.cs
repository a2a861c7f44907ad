using UnityEngine;

public class LandSpawner : Spawner {

    protected override void Summon() {
        // The int overload excludes the upper bound, so level 3 picks index 0 or 1 only.
        int rndIndex = Random.Range (0, level-1);
        Instantiate (spawns [rndIndex], transform.position, Quaternion.identity);
    }
}
