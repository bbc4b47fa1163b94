using UnityEngine;

/// <summary>
/// Sets the "Done" parameter as soon as this state starts evaluating.
/// </summary>
public class Save : StateMachineBehaviour {

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		animator.SetBool ("Done", true);
	}
}
