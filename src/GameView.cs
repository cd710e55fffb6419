/*
 * Turns the driving screen's buttons into GameViewEvent messages for the presenter. InitPanel
 * attaches an EventTriggerListener to every button. Through BTN, steering, throttle, brake, horn
 * and pause report a press as true and a release as false. Taps on the camera, pause, retry and
 * reverse buttons go through HandButton instead. The view also shows the chosen camera, the
 * mission number and the fuel bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameView : ViewMono<GameViewPresenter>
{
	Image imgFuel;
    protected override void InitPanel()
    {
        base.InitPanel();
        // Every button in ButtonDict, including tap-only ones, gets press and release callbacks
        // routed to BTN.
        foreach (var item in ButtonDict.Values)
        {
			var listener = item.gameObject.AddComponent<EventTriggerListener>();
			listener.onDown = OnDown;
			listener.onUp = OnUp;
		}
		// The fuel bar is looked up once here and reused by UpdateImgFuel.
		imgFuel = GetImage("imgFull");
	}

	void BTN(GameObject go,bool b)
	{
		// Several buttons share one event: the W, G and A throttle and brake variants all send
		// Throttle or Brake, and unlisted names are ignored.
		switch (go.name)
		{
			case "btnSteerLeft":
				if (OnSendMessage != null)
				{
					OnSendMessage(GameViewEvent.Left.ToString(), b);
				}
			break;
			case "btnSteerRight":
				if (OnSendMessage != null)
				{
					OnSendMessage(GameViewEvent.Right.ToString(), b);
				}
			break;
			case "btnFull":
				if (OnSendMessage != null)
				{
					OnSendMessage(GameViewEvent.Full.ToString(), b);
				}
			break;
			case"btnBrakeW":
				if (OnSendMessage != null)
				{
					OnSendMessage(GameViewEvent.Brake.ToString(), b);
				}
			break;
			case"btnThrottleW":
				if (OnSendMessage != null)
				{
					OnSendMessage(GameViewEvent.Throttle.ToString(), b);
				}
			break;
			case"btnBrakeG":
				if (OnSendMessage != null)
				{
					OnSendMessage(GameViewEvent.Brake.ToString(), b);
					// The brake sound plays only on press, not on release.
					if(b)
					SoundManager.Instance.PlayAudio("shache");
				}
			break;
			case"btnThrottleG":
				if (OnSendMessage != null)
				{
					OnSendMessage(GameViewEvent.Throttle.ToString(), b);
				}
			break;
			case"btnThrottleA":
				if (OnSendMessage != null)
				{
					OnSendMessage(GameViewEvent.Throttle.ToString(), b);
				}
			break;
			case"btnBarkeA":
				if (OnSendMessage != null)
				{
					OnSendMessage(GameViewEvent.Brake.ToString(), b);
				}
			break;
			case"btnHorn":
				if (OnSendMessage != null)
				{
					OnSendMessage(GameViewEvent.Horn.ToString(), b);
				}
			break;
			case"btnPause":
				if (OnSendMessage != null)
				{
					Debug.Log("puase ===================");
					OnSendMessage(GameViewEvent.Pause.ToString(), b);
				}
			break;
		}
	}

	void OnUp(GameObject go)
	{BTN(go,false);	}
	void OnDown(GameObject go)
	{BTN(go,true);	}
	public void SetCamState(CameraType camId)
	{
		// At most one camera marker is switched on, the one that matches camId.
		SetImageState("imgNextCamLeft",camId == CameraType.Left);
		SetImageState("imgNextCamRight",camId == CameraType.Right);
		SetImageState("imgNextCamCenter",camId == CameraType.Center);
		SetImageState("imgNextCamBack",camId == CameraType.Back);
		SetImageState("imgNextCamForward",camId == CameraType.Forward);
	}

	public void SetMissionNumber(int num)
	{
		UpdateText("txtMisson", string.Format("MISSION {0}", num));
	}

	public void UpdateImgFuel(float f)
	{
		// Fuel is read on a 0 to 10 scale, so 7 fills 0.7 of the bar.
		imgFuel.fillAmount = f*0.1f;
	}
	protected override bool HandButton(GameObject btn)
	{
		if (base.HandButton(btn))
		{
			return true;
		}
		switch (btn.name)
		{
			case "btnNextCamLeft":
				// The chosen camera travels as the message payload, while the other buttons send
				// null.
				OnSendMessage(GameViewEvent.NextCam.ToString(), CameraType.Left);
			break;
			case "btnNextCamRight":
				OnSendMessage(GameViewEvent.NextCam.ToString(), CameraType.Right);
			break;
			case "btnNextCamCenter":
				OnSendMessage(GameViewEvent.NextCam.ToString(), CameraType.Center);
			break;
			case "btnNextCamBack":
				OnSendMessage(GameViewEvent.NextCam.ToString(), CameraType.Back);
			break;
			case "btnNextCamForward":
				OnSendMessage(GameViewEvent.NextCam.ToString(), CameraType.Forward);
			break;
			case "btnPause":
				OnSendMessage(GameViewEvent.Pause.ToString(), null);
			break;
			case "btnRetry":
				OnSendMessage(GameViewEvent.Retry.ToString(), null);
			break;
			case "btnToggleReversing":
				OnSendMessage(GameViewEvent.ToggleReversing.ToString(), null);
			break;
		}
		return true;
	}
}
