/*
 * Shows the eat button while the player is inside this trigger and hides it when the player
 * leaves.
 */
using UnityEngine;

public class ChairSitControllerScript : MonoBehaviour {
	
	public GameObject eatbtn;


	
	void OnTriggerEnter(Collider collider)
	{
		if(collider.gameObject.tag == "Player")
		{
			eatbtn.SetActive (true);
		}
	}
	
	
	void OnTriggerExit(Collider collider)
	{
		if(collider.gameObject.tag == "Player")
		{
			eatbtn.SetActive(false);
			
		}
		
	}
	
}
