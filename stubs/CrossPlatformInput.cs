// Stand-in for the cross-platform input assets' CrossPlatformInput, which are not to be had here: axes and
// buttons that the host sets.
using System.Collections.Generic;
using UnityEngine;

public static class CrossPlatformInput
{
	static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
	static readonly Dictionary<string, int> downFrames = new Dictionary<string, int>();

	public static float GetAxis(string name)
	{
		axes.TryGetValue(name, out float value);
		return value;
	}

	public static float GetAxisRaw(string name) { return GetAxis(name); }

	public static bool GetButtonDown(string name)
	{
		return downFrames.TryGetValue(name, out int frame) && frame == Time.frameCount;
	}

	/// <summary>The host's part: the axis keeps the value until it is set again.</summary>
	public static void SetAxis(string name, float value) { axes[name] = value; }

	/// <summary>The host's part: the button is down for the next frame only.</summary>
	public static void PressButton(string name) { downFrames[name] = Time.frameCount + 1; }
}
