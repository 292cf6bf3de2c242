/*
 * Moves the object forward by MoveSpeed every frame and shifts it sideways by TurnSpeed on each
 * left or right arrow press.
 */
using UnityEngine;

public class test_Player : MonoBehaviour 
{
	public float MoveSpeed;
	public float TurnSpeed;
	
	// Update is called once per frame
	void Update () 
	{
		// Scaled by timeScale rather than deltaTime, so the distance is per frame and drops to
		// zero when time is frozen.
		transform.Translate(Vector3.forward * MoveSpeed * Time.timeScale);

		if (Input.GetKeyDown (KeyCode.LeftArrow)) 
		{
			Left ();
		}
		else if (Input.GetKeyDown (KeyCode.RightArrow)) 
		{
			Right ();
		}
	}

	public void Left()
	{
		transform.Translate(Vector3.left * TurnSpeed * Time.timeScale);
	}

	public void Right()
	{
		transform.Translate(Vector3.right * TurnSpeed * Time.timeScale);
	}
}
