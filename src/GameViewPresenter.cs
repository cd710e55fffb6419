using UnityEngine;

public enum GameViewEvent
{
	Left, Right, Full, Brake, Throttle, Horn, Pause, NextCam, Retry, ToggleReversing
}

/// <summary>
/// The race's controls: pedals, steering, boost, horn, cameras, pause and retry.
/// </summary>
public class GameViewPresenter : SingleMono<GameViewPresenter>
{
	GameView view;
	CameraType currentCam = CameraType.Center;

	protected override void Awake()
	{
		base.Awake();
		view = GetComponent<GameView>();
		view.OnSendMessage = OnMessage;
	}

	void Start()
	{
		view.SetMissionNumber(PlayerManager.Instance.player.level);
		SwitchCam(currentCam);
	}

	public void UpdateFuel(float f)
	{
		view.UpdateImgFuel(f);
	}

	/// <summary>
	/// Each camera's object is named "Camera" and its CameraType; only the chosen one is enabled.
	/// </summary>
	void SwitchCam(CameraType cam)
	{
		currentCam = cam;
		foreach (CameraType type in System.Enum.GetValues(typeof(CameraType)))
		{
			GameObject.Find("Camera" + type).GetComponent<Camera>().enabled = type == cam;
		}
		view.SetCamState(cam);
	}

	void OnMessage(string v, object o)
	{
		LineCarControl car = GameMgr.Instance.lineCarControl;
		switch ((GameViewEvent)System.Enum.Parse(typeof(GameViewEvent), v))
		{
			case GameViewEvent.Left:
				car.left = (bool)o;
				break;
			case GameViewEvent.Right:
				car.right = (bool)o;
				break;
			case GameViewEvent.Throttle:
				car.throttle = (bool)o;
				break;
			case GameViewEvent.Brake:
				car.brake = (bool)o;
				break;
			case GameViewEvent.Full:
				GameMgr.Instance.CarFuel((bool)o);
				break;
			case GameViewEvent.Horn:
				if ((bool)o)
				{
					SoundManager.Instance.PlayAudio("horn");
				}
				break;
			case GameViewEvent.Pause:
				// Sent on press, release and click alike.
				SingleMono<PauseViewPresenter>.Instance.ShowPanel();
				break;
			case GameViewEvent.NextCam:
				SwitchCam((CameraType)o);
				break;
			case GameViewEvent.Retry:
				GameMgr.Instance.Retry();
				break;
			case GameViewEvent.ToggleReversing:
				car.reversing = !car.reversing;
				break;
		}
	}
}
