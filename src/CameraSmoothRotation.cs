/*
 * Turns the camera about its local y-axis from CnInputManager's "Mouse X" axis, adding each
 * frame's input times rotationSpeed to a stored yaw. The yaw is optionally clamped to the y
 * limits, then either set directly or approached with LerpAngle.
 */
using UnityEngine;
using CnControls;

public class CameraSmoothRotation : MonoBehaviour {
	
	public Transform playerCamera;		

	[Header("Rotation Limits X & Y")]
	public float x_MinLimit = 0.0f;
	public float x_MaxLimit = 0.0f;
	public float y_MinLimit = 0.0f;
	public float y_MaxLimit = 0.0f;
	
	
	
	private float rotationX;
	private float rotationY;	
	private float old_RotationY;
	

	
	[Header("Camera Rotation Speed")]
	public float rotationSpeed = 5.0f;	
	
	[Header("Enable Smooth Camera Rotation")]
	public bool useSmoothness = true;	

	
	[Header("Camera Smooth Rotation")]
	[Range(0,10)]
	public float smoothValue = 1.0f;
	
	[Header("Enable Camera Limits")]
	public bool useLimits = true;	

	void Update () {
		

		
		if(playerCamera == null)	
		{
			Debug.Log ("There is no Camera Attach with " + gameObject.name);
			return;
		}

	
		else
		{
			if (useLimits) {				

				rotationY += CnInputManager.GetAxis ("Mouse X") * rotationSpeed;			
				// ClampAngle wraps by at most one turn, then clamps; with limits -60 and 60, a yaw
				// of 400 becomes 40 and 100 becomes 60.
				rotationY = ClampAngle (rotationY, y_MinLimit, y_MaxLimit);

				if (useSmoothness) {
					// smoothValue is the lerp fraction per frame, not scaled by time, so 1 snaps
					// straight to rotationY.
					playerCamera.localEulerAngles = new Vector3 (0, Mathf.LerpAngle (playerCamera.localEulerAngles.y, rotationY, smoothValue), 0);

				} else {
					
					playerCamera.localEulerAngles = new Vector3 (0, rotationY, 0);
				}

			} 
			else     {
				
				
				// Here the yaw is never wrapped.
				rotationY += CnInputManager.GetAxis ("Mouse X") * rotationSpeed;


				if (useSmoothness) {
					playerCamera.localEulerAngles = new Vector3 (0, Mathf.LerpAngle (playerCamera.localEulerAngles.y, rotationY, smoothValue), 0);

				} else {
					
					playerCamera.localEulerAngles = new Vector3 (0, rotationY, 0);
				}
 
			}



		}
		
		
	}



	
	public float ClampAngle (float angle, float min, float max) {
		
		if (angle < -360F)
			angle += 360F;
		
		if (angle > 360F)
			angle -= 360F;
		
		return Mathf.Clamp (angle, min, max);
	}
}
