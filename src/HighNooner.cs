/*
 * Sets this sprite's alpha to HighNoon.highness every frame, so it fades in as highness rises
 * toward 0.5.
 */
using UnityEngine;

public class HighNooner : MonoBehaviour {
    Color color;
    
    void Awake () {
        color = GetComponent<SpriteRenderer>().color;
        color.a = 0f;
    }
	
	// Update is called once per frame
	void Update () {
        color.a = HighNoon.highness;
        GetComponent<SpriteRenderer>().color = color;

        Debug.Log(color.a);
    }
}
