/*
 * HUD setters that write coin, score, speed and gear into named texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameInfoView : ViewMono<GameInfoViewPresenter>
{
	public int Coin
	{
		set
		{
			UpdateText("txtCoins", value);
		}
	}

	public int Score
	{
		set
		{
			UpdateText("txtScore", value);
			// Turning the pass-score text off and on again reruns its OnEnable behaviour on each
			// score change.
			TextDict["txtPassScore"].gameObject.SetActive(false);
			TextDict["txtPassScore"].gameObject.SetActive(true);
		}
	}

	public float CurrentSpeed
	{
		set
		{
			UpdateText("txtCurrentSpeed", (int)value);
		}
	}

	public int Gear
	{
		set
		{
			// Gear is zero-based, so gear 0 shows as 1.
			UpdateText("txtCurrentGear", value +1);
		}
	}
}
