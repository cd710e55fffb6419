/// <summary>
/// Holds the single Player, whose coins the screens spend and add.
/// </summary>
public class PlayerManager
{
	public static readonly PlayerManager Instance = new PlayerManager();

	public Player player = new Player();

	public void AddCoins(int coins)
	{
		player.coins += coins;
	}
}
