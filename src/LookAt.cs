using UnityEngine;

/// <summary>
/// Re-aims this object at bike every frame, so it tracks bike's current position.
/// </summary>
public class LookAt : MonoBehaviour {
	public Transform bike;
	
	// Update is called once per frame
	void Update () {
	
		transform.LookAt (bike);
	}
}
