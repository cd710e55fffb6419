/*
 * Runs the road picker. Road 1 is always open, and road 2 opens only after it has been bought with
 * coins. Picking a road records its scene in currentScene and loads it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public enum RoadViewEvent
{
	Road1, Road2, BuyRoad2, Back
}

/// <summary>
/// The road picker. Road 2 is open once ROAD2_LOCKED is nonzero, as RoadView reads it.
/// </summary>
public class RoadViewPresenter : SingleMono<RoadViewPresenter>
{
	/// <summary>
	/// The road scene that GameMgr.StartGame loads.
	/// </summary>
	public static string currentScene = "map1";

	RoadView view;

	protected override void Awake()
	{
		base.Awake();
		view = GetComponent<RoadView>();
		view.OnSendMessage = OnMessage;
	}

	void Start()
	{
		UpdateView();
	}

	public void ShowPanel()
	{
		view.ShowPanel();
		UpdateView();
	}

	void UpdateView()
	{
		view.ShowBuyRoad2();
		view.UpdatePlayerCoin(PlayerManager.Instance.player.coins);
	}

	void Pick(string scene)
	{
		currentScene = scene;
		view.ShowLoading(true);
		SceneManager.LoadScene(scene);
	}

	void OnMessage(string v, object o)
	{
		switch ((RoadViewEvent)System.Enum.Parse(typeof(RoadViewEvent), v))
		{
			case RoadViewEvent.Road1:
				Pick("map1");
				break;
			case RoadViewEvent.Road2:
				// An unbought road 2 ignores the tap and does not redraw.
				if (PlayerPrefs.GetInt("ROAD2_LOCKED", 0) != 0)
				{
					Pick("map2");
				}
				break;
			case RoadViewEvent.BuyRoad2:
				Player player = PlayerManager.Instance.player;
				// For example, coins equal to priceOfRoad2 are enough and leave 0 coins.
				if (player.coins >= GameData.priceOfRoad2)
				{
					player.coins -= GameData.priceOfRoad2;
					PlayerPrefs.SetInt("ROAD2_LOCKED", 1);
				}
				// The redraw runs even when the player cannot afford road 2, so the coin text
				// stays current.
				UpdateView();
				break;
			case RoadViewEvent.Back:
				view.HidePanel();
				SingleMono<CarsViewPresenter>.Instance.ShowPanel();
				break;
		}
	}
}
