/// <summary>
/// The race's HUD: score, coins, speed and gear.
/// </summary>
public class GameInfoViewPresenter : SingleMono<GameInfoViewPresenter>
{
	GameInfoView view;

	protected override void Awake()
	{
		base.Awake();
		view = GetComponent<GameInfoView>();
	}

	public void UpdateScore(int score)
	{
		view.Score = score;
	}

	public void UpdateCoin(int coins)
	{
		view.Coin = coins;
	}

	public void UpdateCurrentSpeed(float speed)
	{
		view.CurrentSpeed = speed;
	}

	public void UpdateGear(int gear)
	{
		view.Gear = gear;
	}
}
