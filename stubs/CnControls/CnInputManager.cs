// Stand-in for the CnControls virtual joystick package: the host's input sets the named axes.
using System.Collections.Generic;

namespace CnControls
{
	public static class CnInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;

		/// <summary>The host's part: a joystick moved to value, -1..1.</summary>
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;
	}
}
