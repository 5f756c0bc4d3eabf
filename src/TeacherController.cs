using UnityEngine;

/// <summary>
/// While isIamHitted is true, the teacher's sight (RotationAndRayCast) can catch the girl.
/// </summary>
public class TeacherController : MonoBehaviour {

	public bool isIamHitted;
}
