/*
 * Pauses the attached Animation's default clip for one second, then restores normal speed through
 * a coroutine.
 */
using System.Collections;
using UnityEngine;

public class AnimationHandler : MonoBehaviour {
	
	private Animation animationComponent;


	public AnimationHandler()
	{
		
	}








	// Use this for initialization
	void Start () {
		animationComponent = GetComponent<Animation>();
		
	}



	public void PauseAnimation()
	{
		
		// Needs the component cached in Start; speed 0 holds the current frame.
		animationComponent[animationComponent.clip.name].speed = 0;
		StartCoroutine(PlayAgain());

	}

	IEnumerator PlayAgain()
	{
		yield return new WaitForSeconds(1f);

		animationComponent[animationComponent.clip.name].speed = 1;



	}







}
