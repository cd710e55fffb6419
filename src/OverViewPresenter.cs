/*
 * Handles the game-over panel's buttons. A finished rewarded video hides the panel and continues
 * the race, and Menu returns to the garage scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public enum OverViewEvent
{
	Cancel, Free, Rank, Menu, Restart, Achievement
}

/// <summary>
/// The game-over panel: a video to continue the race, or the result and the way out.
/// </summary>
public class OverViewPresenter : SingleMono<OverViewPresenter>
{
	OverView view;

	protected override void Awake()
	{
		base.Awake();
		view = GetComponent<OverView>();
		view.OnSendMessage = OnMessage;
	}

	public void ShowPanel()
	{
		view.ShowPanel();
	}

	public void UpdateOverInfo(Sprite sp, int score, int coins, int highScore)
	{
		view.UpdateOverInfo(sp, score, coins, highScore);
	}

	void OnMessage(string v, object o)
	{
		switch ((OverViewEvent)System.Enum.Parse(typeof(OverViewEvent), v))
		{
			case OverViewEvent.Cancel:
				view.btnCancelActive();
				break;
			case OverViewEvent.Free:
				// The race continues only from the callback, which Mad calls only for a video
				// watched to the end.
				Mad.Instance.ShowRewardedVideo(() =>
				{
					view.HidePanel();
					GameMgr.Instance.ContinueGame();
				});
				break;
			case OverViewEvent.Rank:
				Social.ShowLeaderboardUI();
				break;
			case OverViewEvent.Achievement:
				Social.ShowAchievementsUI();
				break;
			case OverViewEvent.Restart:
				// The view itself restarts the game.
				Time.timeScale = 1;
				break;
			case OverViewEvent.Menu:
				// Time.timeScale is global and survives a scene load, so it is restored first;
				// otherwise a paused value would carry into the garage.
				Time.timeScale = 1;
				SceneManager.LoadScene(GameMgr.Instance.garageName);
				break;
		}
	}
}
