using UnityEngine;
using Xunit;

public class TrafficTests : Host
{
	[Fact]
	public void TrafficAndCoinsSpawnAndGoBackToThePoolForReuse()
	{
		Race();
		Run("run 300");
		PoolManager pool = PoolManager.Instance;
		Assert.NotEmpty(pool.coinactive);
		GameObject ai = pool.carAIactive[0];
		Run("enter TriggerHideCar AI");
		Assert.False(ai.activeSelf);
		Assert.DoesNotContain(ai, pool.carAIactive);
		Assert.Same(ai, pool.GetObject(ai.name, true));
		Assert.True(ai.activeSelf);

		GameObject coin = pool.coinactive[0];
		Run("enter TriggerHideCoin Coin");
		Assert.False(coin.activeSelf);
		Assert.DoesNotContain(coin, pool.coinactive);
	}

	[Fact]
	public void APassedCarScoresOnlyAtEightyOrMore()
	{
		LineCarControl car = Race();
		PoolManager.Instance.GetObject("CarAI0", true);
		car.CurrentSpeed = 79.9f;
		Assert.Contains("txtScore: \n", Run("run 1", "exit TriggerScore AI", "show").Replace("\r", ""));
		car.CurrentSpeed = 80;
		Assert.Contains("txtScore: 5", Run("run 1", "exit TriggerScore AI", "show"));
		Assert.True(GameObject.Find("TriggerScore").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ACoinCountsAndPastFiftyCoinsRaisesTopSpeed()
	{
		LineCarControl car = Race();
		PoolManager.Instance.GetCoin("Coin", true);
		Assert.Contains("txtCoins: 1", Run("enter Player Coin", "show"));
		Assert.Empty(PoolManager.Instance.coinactive);
		Assert.Equal(150, car.MaxSpeed);
		GameMgr.Instance.coins = 50;
		PoolManager.Instance.GetCoin("Coin", true);
		Run("enter Player Coin");
		Assert.Equal(175, car.MaxSpeed);
	}

	[Fact]
	public void ThePoliceComeAfterThreeSecondsAtHighSpeedAndDriveAfterThePlayer()
	{
		LineCarControl car = Race();
		Run("press btnThrottleW", "run 130");
		Assert.Null(GameObject.FindWithTag("Police"));
		Run("run 150");
		GameObject police = GameObject.FindWithTag("Police");
		float gap = car.transform.position.z - police.transform.position.z;
		Assert.InRange(gap, 30, 35);
		Run("release btnThrottleW", "press btnBrakeW", "run 10");
		Assert.True(car.transform.position.z - police.transform.position.z < gap);
	}

	[Fact]
	public void ACrashEndsTheRaceOnce()
	{
		LineCarControl car = Race();
		PoolManager.Instance.GetObject("CarAI0", true);
		GameMgr.Instance.coins = 10;
		Run("press btnThrottleW", "run 100", "enter Player AI");
		Assert.True(GameMgr.Instance.over);
		Assert.Equal(0, car.CurrentSpeed);
		Run("run 1", "exit TriggerScore AI", "enter Player AI");
		Assert.Equal(0, GameMgr.Instance.score);
		Assert.Equal(50010, PlayerManager.Instance.player.coins);
		Assert.Contains("imgCrashed: 1", Run("run 60", "show"));
		Assert.Equal(0, Time.timeScale);
	}
}
