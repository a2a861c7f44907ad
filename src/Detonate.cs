using UnityEngine;

public class Detonate : MonoBehaviour {
	
	private float lifetime;
	private Animator anim;	// animator component

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		// The lifetime is read from the first layer's current state, so the object disappears
		// after one play of the animation.
		lifetime = anim.GetCurrentAnimatorStateInfo (0).length;
		Destroy (gameObject, lifetime);
	}
}
