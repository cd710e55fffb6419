/*
 * Wraps the player's saved progress in PlayerPrefs. Coins and score load in the constructor and
 * write through on every set, level loads lazily, and per-level best times and stars use keys
 * built by appending the level number.
 */
using PreviewLabs;

public class Player
{
	public const string STR_LEVEL = "STR_LEVEL";
	public const string STR_BESTTIME = "STR_BESTTIME";
	public const string STR_STAR = "STR_STAR";
	public const string STR_COINS = "STR_COINS";
	public const string STR_SCORES = "STR_SCORE";

	/// <summary>
	/// 玩家车
	/// </summary>
	public Car car;

	private int tCoins=0;
	private int tScore=0;

	public int curLevel = 1;

	public int life = 0;
	/// <summary>
	/// -1 marks level as not yet read from storage.
	/// </summary>
	private int tLevel = -1;

	public Player()
	{
		// With nothing saved, coins start at GameData.defaultCoins.
		coins = PlayerPrefs.GetInt (STR_COINS, GameData.defaultCoins);
		Score = PlayerPrefs.GetInt (STR_SCORES, 0);
	}

	public int Score
	{
		get { return tScore; }
		set { tScore = value; PlayerPrefs.SetInt(STR_SCORES, value); PlayerPrefs.Flush();}
	}

	public int coins
	{
		get { return tCoins; }
		set { tCoins = value; PlayerPrefs.SetInt(STR_COINS, value); PlayerPrefs.Flush();}
	}

	public int level
	{
		get
		{
			if (tLevel == -1)
			{
				tLevel = PlayerPrefs.GetInt(STR_LEVEL, 1);
			}
			return tLevel;
		}
		set
		{
			tLevel = value;
			PlayerPrefs.SetInt(STR_LEVEL, value);
		}
	}


	public void SetBestTime(float t, int level)
	{
		// Missing entries read as float.MaxValue, so the first time saved for a level always wins,
		// and later times replace it only when lower. GetBestTime instead reports 0 for a missing
		// entry.
		float time = PlayerPrefs.GetFloat(STR_BESTTIME + level, float.MaxValue);

		if (t < time)
		{
			PlayerPrefs.SetFloat(STR_BESTTIME + level, t);
		}
	}

	public float GetBestTime(int level)
	{
		return PlayerPrefs.GetFloat(STR_BESTTIME + level, 0f);
	}

	public void SetStars(int star, int level)
	{
		int nowStar = PlayerPrefs.GetInt(STR_STAR + level, 0);

		// Stars only ever rise; a lower or equal count leaves the stored value unchanged.
		if (star > nowStar)
		{
			PlayerPrefs.SetInt(STR_STAR + level, star);
		}
	}

	public int GetStars(int level)
	{
		return PlayerPrefs.GetInt(STR_STAR + level, 0);
	}
}
