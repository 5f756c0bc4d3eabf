using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lives on the object named "GamePlayScript": shows the prompt and the level-complete panel.
/// </summary>
public class GamePlayScript : MonoBehaviour {

	public GameObject promptPanel;
	public Text promptText;
	public GameObject levelCompletePanel;

	public void ShowPromptDialog(string message)
	{
		promptText.text = message;
		promptPanel.SetActive(true);
	}

	public IEnumerator CallLevelComplete(float delay)
	{
		yield return new WaitForSeconds(delay);
		levelCompletePanel.SetActive(true);
	}
}
