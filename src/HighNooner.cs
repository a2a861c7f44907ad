using UnityEngine;

public class HighNooner : MonoBehaviour {
    Color tmp;
    
    void Awake () {
        tmp = GetComponent<SpriteRenderer>().color;
        // Starts fully transparent; Update then sets alpha to the shared bonus, at most about 0.5.
        tmp.a = 0f;
    }
	
	// Update is called once per frame
	void Update () {
        tmp.a = HighNoon.highness;
        GetComponent<SpriteRenderer>().color = tmp;

        Debug.Log(tmp.a);
    }
}
