/*
 * Animator state behaviour that restores normal time scale whenever its state is entered.
 */
using UnityEngine;

public class resume : StateMachineBehaviour
{
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		Time.timeScale = 1;

	}
}
