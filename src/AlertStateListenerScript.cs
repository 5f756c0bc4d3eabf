/*
 * A state machine behaviour for the alert animation state. Entering the state pauses the spline
 * movement of the object named Teacher. Leaving it resumes that movement, sets the animator to
 * run, and clears the Level1Mover touchpad's horizontal axis.
 */
using UnityEngine;
using SWS;
public class AlertStateListenerScript : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        GameObject obj = GameObject.Find("Teacher");
        obj.GetComponent<splineMove>().Pause(0f);
        Debug.Log("on state is called for alert animatkon");
    }

    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Debug.Log("on exit state is called for alert animatkon");
        GameObject obj = GameObject.Find("Teacher");
        obj.GetComponent<splineMove>().Resume();
        animator.SetBool("run",true);
        animator.SetBool("alert", false);
        animator.SetBool("idle", false);
        // Zeroes any horizontal touch input left over from before the pause.
        GameObject.Find("Level1Mover").gameObject.GetComponent<CnControls.Touchpad>()._horizintalAxis.Value = 0;
    }

    override public void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Debug.Log("on state is called for alert animatkon");
    }
}
