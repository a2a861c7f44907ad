/*
 * Base spawner: Initiate raises the level and adds ten summons per level. While spawning, Update
 * calls the subclass's Summon once per interval until the count runs out, and Halt clears the
 * level, the count and the spawning flag.
 */
using UnityEngine;

public abstract class Spawner : MonoBehaviour {
    public GameObject[] spawns;

    protected bool IsSpawning;
    protected int level;
    protected float intervals;
    protected float curIntervals;
    protected int summonCount;

    protected virtual void Awake() {
        IsSpawning = false;
        level = 0;
        intervals = 5f;
        curIntervals = intervals;
        summonCount = 0;
    }
	
	void Update () {
		if(IsSpawning && summonCount > 0) {
            curIntervals -= Time.deltaTime;
            if (curIntervals <= 0) {
                Summon ();
                curIntervals = intervals;
                summonCount--;
            }
        }
	}

    protected abstract void Summon();

    public void SetLevel(int level) {
        if(level > 0 && level <= 10)
            this.level = level;
    }

    public void Initiate() {
        level += 1;
        // Starting from level 0, the first call gives level 1 and 10 summons, and a second call
        // adds 20 more.
        summonCount += 10 * level;
        IsSpawning = true;
    }

    public void Halt() {
        level = 0;
        summonCount = 0;
        IsSpawning = false;
    }
}
