using UnityEngine;

public class carrotation : MonoBehaviour 
{	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns one degree per frame, so the speed follows the frame rate: 60 frames a second
		// gives 60 degrees a second.
		transform.Rotate(0, 1, 0);



	}
}
