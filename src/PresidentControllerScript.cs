using UnityEngine;
using SWS;

/// <summary>
/// Sits beside the president's Animator; FinishPointScript hands it the path to leave by.
/// </summary>
public class PresidentControllerScript : MonoBehaviour {

	public void ChangePath(PathManager path)
	{
		splineMove move = GetComponent<splineMove>();
		move.Stop();
		move.pathContainer = path;
		move.StartMove();
	}
}
