using UnityEngine;

public class resume : StateMachineBehaviour
{
	void OnStateEnter()
	{
		// Brings time back to normal speed after it was set to zero.
		Time.timeScale = 1;

	}
}
