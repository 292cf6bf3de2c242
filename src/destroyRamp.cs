using UnityEngine;

public class destroyRamp : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes this object five seconds after Start.
		Destroy (gameObject, 5);
	}

}
