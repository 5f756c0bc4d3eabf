// Stand-in for the CN Controls touch input asset: a touchpad's horizontal axis, registered by name
// with CnInputManager. The example and the tests set its Value as a finger's drag would.
using System.Collections.Generic;
using UnityEngine;

namespace CnControls
{
	public class VirtualAxis
	{
		public string Name;
		public float Value;
	}

	public static class CnInputManager
	{
		static readonly Dictionary<string, VirtualAxis> axes = new Dictionary<string, VirtualAxis>();
		public static void RegisterVirtualAxis(VirtualAxis axis) => axes[axis.Name] = axis;
		public static float GetAxis(string name) => axes.TryGetValue(name, out var axis) ? axis.Value : 0;
	}

	public class Touchpad : MonoBehaviour
	{
		public string HorizontalAxisName = "Horizontal";
		public VirtualAxis _horizintalAxis = new VirtualAxis();

		void Start()
		{
			_horizintalAxis.Name = HorizontalAxisName;
			CnInputManager.RegisterVirtualAxis(_horizintalAxis);
		}
	}
}
