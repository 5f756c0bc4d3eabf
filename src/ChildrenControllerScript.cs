/*
 * Walks a child along a spline and seats it: startsitting sets walk and starts the mover, and sit
 * snaps to sitpoint, sets sit and stops the mover.
 */
using UnityEngine;
using SWS;
public class ChildrenControllerScript : MonoBehaviour
{
    public splineMove sp;
    public Animator animator;
    public void startsitting()
    {
        animator.SetBool("walk", true);
        sp.StartMove();
    }
    public Transform sitpoint;
    public void sit()
    {
          transform.position = sitpoint.position;
          transform.rotation = sitpoint.rotation;
        animator.SetBool("sit", true);
        sp.Stop();
    }
    
}
