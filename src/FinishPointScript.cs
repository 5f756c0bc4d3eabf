/*
 * Once the player has stayed in this trigger for three seconds, the president is moved to
 * pposition, the car door animation plays and the animator's "car" flag is cleared. After another
 * 1.5 seconds, the level-complete coroutine starts and the president is sent along path. isstarted
 * tracks the player's presence, and ispresidentmoving lets the sequence run only once.
 */
using UnityEngine;
using System.Collections;

public class FinishPointScript : MonoBehaviour {

	public Animator PresidentAnimator;
	bool isstarted = false;
	bool ispresidentmoving;
	public GameObject pposition;
	public SWS.PathManager path;
	public CarDoorAnimation cardooranimation;
	void OnTriggerEnter(Collider collider)
	{
		if(collider.gameObject.tag =="Player")
		{
			if (isstarted == false && ispresidentmoving == false) {
				isstarted = true;
				StartCoroutine (StartPresident ());
			}


		}
	
	}

	void OnTriggerExit(Collider collider)
	{
		if(collider.gameObject.tag =="Player" )
		{
			isstarted = false;
		}

	}



	public IEnumerator StartPresident()
	{
		yield return new WaitForSeconds(3f);
		// This is checked again after the wait, because leaving the trigger clears isstarted and
		// so cancels the sequence.
		if(isstarted == true && ispresidentmoving == false)
		{
			PresidentAnimator.gameObject.transform.position = pposition.gameObject.transform.position;



			cardooranimation.PlayAnimation();


			PresidentAnimator.SetBool ("car", false);
			ispresidentmoving = true;

			yield return new WaitForSeconds(1.5f);


			StartCoroutine (GameObject.Find("GamePlayScript").GetComponent<GamePlayScript>().CallLevelComplete(2f));
			PresidentAnimator.gameObject.GetComponent<PresidentControllerScript>().ChangePath(path);


		}
		





	}












		
		








}
