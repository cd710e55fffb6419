/*
 * Runs the pause menu. ShowPanel stops time, and Resume, Restart and Menu restore it. The control,
 * mirror and sound choices are saved through SetManager, and each change is shown and applied
 * again through UpdateSettings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public enum PauseViewEvent
{
	Button, Resume, Tilt, Wheel, Menu, Restart, Mirrors, Sound
}

/// <summary>
/// The pause menu: stops the race's time, and saves the control scheme, mirrors and sound.
/// </summary>
public class PauseViewPresenter : SingleMono<PauseViewPresenter>
{
	PauseView view;

	protected override void Awake()
	{
		base.Awake();
		view = GetComponent<PauseView>();
		view.OnSendMessage = OnMessage;
	}

	void Start()
	{
		UpdateSettings();
	}

	public void ShowPanel()
	{
		view.ShowPanel();
		// A time scale of 0 makes Time.deltaTime zero, so deltaTime-driven movement such as
		// LineCarControl's stops until timeScale is set back to 1.
		Time.timeScale = 0;
	}

	/// <summary>
	/// Shows the saved settings and applies the sound one.
	/// </summary>
	void UpdateSettings()
	{
		SetManager setManager = SetManager.Instance;
		if (setManager.Control == SetManager.CONTROL_TILT)
		{
			view.SelTilt();
		}
		else if (setManager.Control == SetManager.CONTROL_WHEEL)
		{
			view.SelWheel();
		}
		else
		{
			// Any saved value other than tilt or wheel shows as the button scheme.
			view.SelButton();
		}
		view.UpdateMirrors(setManager.UseMirrors ? "ON" : "OFF");
		view.UpdateSound(setManager.Sound ? "ON" : "OFF");
		// Muting goes through the global listener volume, so it reaches every audio source.
		AudioListener.volume = setManager.Sound ? 1 : 0;
	}

	void OnMessage(string v, object o)
	{
		SetManager setManager = SetManager.Instance;
		switch ((PauseViewEvent)System.Enum.Parse(typeof(PauseViewEvent), v))
		{
			case PauseViewEvent.Resume:
			case PauseViewEvent.Restart:
				// On Restart the view itself restarts the game.
				view.HidePanel();
				Time.timeScale = 1;
				// These cases return early so they skip the settings refresh at the end.
				return;
			case PauseViewEvent.Menu:
				Time.timeScale = 1;
				SceneManager.LoadScene(GameMgr.Instance.garageName);
				return;
			case PauseViewEvent.Button:
				setManager.Control = SetManager.CONTROL_BUTTON;
				break;
			case PauseViewEvent.Tilt:
				setManager.Control = SetManager.CONTROL_TILT;
				break;
			case PauseViewEvent.Wheel:
				setManager.Control = SetManager.CONTROL_WHEEL;
				break;
			case PauseViewEvent.Mirrors:
				setManager.SetUseMirrors(!setManager.UseMirrors);
				break;
			case PauseViewEvent.Sound:
				setManager.Sound = !setManager.Sound;
				break;
		}
		// Only the settings cases reach this line.
		UpdateSettings();
	}
}
