/*
 * Each frame, casts a ray from this object along the forward direction of rayCastObject, which
 * sweeps side to side by a sine of time, and records what it hits. It then casts an unlimited ray.
 * If that ray hits a collider tagged girl while the teacher controller reports isIamHitted and the
 * game is not over, the second such frame sets the game-over flag.
 */
using System.Collections;
using UnityEngine;

public class RotationAndRayCast : MonoBehaviour 
{
     public Transform rayCastObject;
     private Ray rayCast;
     private RaycastHit hit;

	[Header("Hit Gameobject Name")]
    public string hitGameobjectName = string.Empty;
		
	[Header("Max Distnace For RayCast Hitting")]
    [Range(1,50)]
    public float rayCast_MaxDistance = 10;

	[Header("Rotation Speed of raycastObject")]
    [Range(0f,20f)]
    public float rotationSpeed = 1;

	/// <summary>
	/// Amplitude of the sweep in degrees; with 50 the yaw swings between -50 and 50.
	/// </summary>
	[Header("Rotation Angle of for Sin")]
    public float rotationAngle_y = 50;
    
    public bool IsDetected;
    public TeacherController teachercontroller;
    public GamePlayScript gameplayscript;
    int girlHitCount=0;

     private void Update()
     {
		//Update current position
        Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);

		//Just DebugDraw Ray
        Debug.DrawRay(pos, rayCastObject.TransformDirection(Vector3.forward * rayCast_MaxDistance), Color.red);

		//update Ray
        rayCast =new Ray(pos, rayCastObject.TransformDirection(Vector3.forward));

		//Update RayCast
        if (Physics.Raycast(rayCast, out hit, rayCast_MaxDistance))
        {
        hitGameobjectName = hit.collider.gameObject.name;
        }

		//RotationSin
        rayCastObject.localEulerAngles = new Vector3(0, rotationAngle_y * Mathf.Sin(Time.time * rotationSpeed), 0);

        
        // The ray keeps the direction from before this frame's rotation, and this cast has no
        // distance limit, so hits beyond rayCast_MaxDistance still count.
        if (Physics.Raycast(rayCast, out hit))
        {
            Debug.Log(hit.collider.gameObject.tag == "girl");
            if (hit.collider.gameObject.tag == "girl" && teachercontroller.isIamHitted && GameConstants.isGameOver == false)
            {
                // A qualifying hit does not end the game while girlHitCount is 0; it only increments it.
                if (girlHitCount != 0)
                {
                    Debug.Log("here");
                    GameConstants.isGameOver = true;
                    StartCoroutine(MakeItFalse());
                }
                
                    girlHitCount++;
            }
            print(hit.collider.gameObject.tag);
        }
    }
    public IEnumerator MakeItFalse()
    {
        yield return new WaitForSeconds(2);
    }
}
