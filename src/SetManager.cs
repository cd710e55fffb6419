using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The settings that the pause menu changes, kept across runs: mirrors, control scheme and sound.
/// </summary>
public class SetManager
{
	public const string STR_MIRRORS = "STR_MIRRORS";
	public const string STR_CONTROL = "STR_CONTROL";
	public const string STR_SOUND = "STR_SOUND";

	public const int CONTROL_BUTTON = 0;
	public const int CONTROL_TILT = 1;
	public const int CONTROL_WHEEL = 2;

	public static readonly SetManager Instance = new SetManager();

	/// <summary>
	/// The mirror cameras that SetUseMirrors turns on and off.
	/// </summary>
	public List<Camera> mirrorList = new List<Camera>();

	public bool UseMirrors
	{
		get { return PlayerPrefs.GetInt(STR_MIRRORS, 1) == 1; }
	}

	public void SetUseMirrors(bool use)
	{
		PlayerPrefs.SetInt(STR_MIRRORS, use ? 1 : 0);
		foreach (Camera mirror in mirrorList)
		{
			mirror.enabled = use;
		}
	}

	/// <summary>
	/// One of CONTROL_BUTTON, CONTROL_TILT and CONTROL_WHEEL.
	/// </summary>
	public int Control
	{
		get { return PlayerPrefs.GetInt(STR_CONTROL, CONTROL_BUTTON); }
		set { PlayerPrefs.SetInt(STR_CONTROL, value); }
	}

	public bool Sound
	{
		get { return PlayerPrefs.GetInt(STR_SOUND, 1) == 1; }
		set { PlayerPrefs.SetInt(STR_SOUND, value ? 1 : 0); }
	}
}
