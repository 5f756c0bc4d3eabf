/*
 * Plays the "CarDoorAnimation" clip forwards, then after two seconds plays it backwards from its
 * end so the door closes again.
 */
using UnityEngine;
using System.Collections;

public class CarDoorAnimation : MonoBehaviour {

	public Animation doorOpeningAnimation;
	public void PlayAnimation()
	{
		
		Debug.Log ("playing");
		// Resetting speed and time undoes any earlier reverse run before replaying.
		doorOpeningAnimation["CarDoorAnimation"].speed = 1;
		doorOpeningAnimation["CarDoorAnimation"].time = 0f;



		doorOpeningAnimation.Play("CarDoorAnimation");
		StartCoroutine(PlayReverse());
	}



	public IEnumerator  PlayReverse()
	{
		yield return new WaitForSeconds(2f);

		doorOpeningAnimation["CarDoorAnimation"].speed = -1;
		doorOpeningAnimation["CarDoorAnimation"].time = doorOpeningAnimation["CarDoorAnimation"].length;


		
		doorOpeningAnimation.Play("CarDoorAnimation");


	}






}
