// Stand-in for the Simple Waypoint System asset, which no registry serves: a path of waypoints and
// a mover that walks it in straight lines.
using UnityEngine;

namespace SWS
{
	public class PathManager : MonoBehaviour
	{
		public Transform[] waypoints;
	}

	public class splineMove : MonoBehaviour
	{
		public PathManager pathContainer;
		public float speed = 5;
		int next = -1;
		bool paused;

		/// <summary>Moves from where the object stands through the waypoints in order, and stops at the last.</summary>
		public void StartMove()
		{
			next = 0;
			paused = false;
		}

		public void Stop() => next = -1;
		/// <summary>Halts the move until Resume.</summary>
		public void Pause(float seconds) => paused = true;
		public void Resume() => paused = false;

		void Update()
		{
			if (next < 0 || paused)
				return;
			Vector3 toNext = pathContainer.waypoints[next].position - transform.position;
			float step = speed * Time.deltaTime;
			if (toNext.magnitude > step)
				transform.position += toNext * (step / toNext.magnitude);
			else
			{
				transform.position += toNext;
				if (++next == pathContainer.waypoints.Length)
					next = -1;
			}
		}
	}
}
