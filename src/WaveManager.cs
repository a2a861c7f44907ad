/*
 * Collects the Spawner on each of the first five spawn points, then advances the wave on a
 * repeating 20-second timer. It starts spawners by tag: land ones from wave 1, sky ones after wave
 * 3, and every spawner after wave 9.
 */
using UnityEngine;

public class WaveManager : MonoBehaviour {
    public GameObject[] spawnPoints;
    private Spawner[] spawners;
    private float timer;
    private int wave;

    void Awake() {
		spawners = new Spawner[5];
        wave = 0;
		timer = 20;
        for(int i = 0; i < spawners.Length; i++) {
            spawners [i] = spawnPoints [i].GetComponent<Spawner>();
		}      
	}
	
	void Update () {
		// Exact equality works because the timer is set to exactly 20 at start and on each reset,
		// so a new wave begins on the frame after each reset.
		if(timer == 20) {
			wave++;        
			Initiate ();
						
		}  
			
		timer -= Time.deltaTime;
		if(timer <= 0) {
			timer = 20;
		}
	}

	public void Initiate() {

        for(int i = 0; i < spawners.Length; i++) {
            if (wave > 0) {
                if (spawners [i].CompareTag ("LandSpawner")) {
                    spawners [i].Initiate ();
                }
            }

            if (wave > 3) {
                if (spawners [i].CompareTag ("SkySpawner")) {
                    spawners [i].Initiate ();
                }
            }

            if (wave > 9) {
                spawners [i].Initiate ();
            }
        }
    }

    public void SetLevel(int level) {
        for(int i = 0; i < spawners.Length; i++) {
            spawners [i].SetLevel (level);
        }
    }

    public int GetWaveCount() {
        return wave;
    }
}
