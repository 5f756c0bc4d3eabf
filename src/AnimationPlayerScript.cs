/*
 * Opens a door when the player enters this trigger and closes it on exit by playing the "door2"
 * clip forwards or backwards. On entry it also shows a prompt through a GamePlayScript found by
 * name in Start.
 */
using UnityEngine;

public class AnimationPlayerScript : MonoBehaviour {


	public Animation doorOpeningAnimation;
	GamePlayScript gameplayscript;
	// Use this for initialization
	void Start () {
		gameplayscript = GameObject.Find ("GamePlayScript").GetComponent<GamePlayScript> ();
	
	}
	
	// Update is called once per frame
	void Update () {



	
	}


	void OnTriggerEnter(Collider collision)
	{
		if(collision.gameObject.tag == "Player")
		{
			gameplayscript.ShowPromptDialog ("Go and Eat Food");
			Debug.Log ("playing");
			doorOpeningAnimation["door2"].speed = 1;
			doorOpeningAnimation["door2"].time = 0f;

			doorOpeningAnimation.Play("door2");

		}
	}



	void OnTriggerExit(Collider collision)
	{


		if(collision.gameObject.tag == "Player")
		{
			// Speed -1 starting from the clip's end plays the opening in reverse.
			doorOpeningAnimation["door2"].speed = -1;
			doorOpeningAnimation["door2"].time = doorOpeningAnimation["door2"].length;

			doorOpeningAnimation.Play("door2");

		}
	}

















}
