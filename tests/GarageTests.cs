using UnityEngine;
using Xunit;

public class GarageTests : Host
{
	static Car Current
	{
		get { return CarManager.Instance.currentCar; }
	}

	[Fact]
	public void BrowsingCyclesThroughTheFourCarsAndShowsEach()
	{
		Run("click btnPreCar");
		Assert.Equal(3, Current.id);
		Assert.Contains("txtMaxSpeed: 205", Run("show"));
		Assert.NotNull(GameObject.Find("CarOK3"));
		Assert.Null(GameObject.Find("CarOK0"));
		Run("click btnNextCar", "click btnNextCar");
		Assert.Equal(1, Current.id);
		Run("click btnCar3");
		Assert.Equal(2, Current.id);
	}

	[Fact]
	public void BuyingTakesThePriceOnlyWhenThePlayerHasIt()
	{
		Run("click btnBuyCar2");
		Assert.False(CarManager.Instance.cars[1].Locked);
		Assert.Contains("txtPlayerCoin: 43000", Run("show"));
		Assert.Contains("no active, interactable button btnBuyCar2", Run("click btnBuyCar2"));

		PlayerManager.Instance.player.coins = 12000;
		Run("click btnBuyCar3");
		Assert.True(CarManager.Instance.cars[2].Locked);
		Assert.Equal(12000, PlayerManager.Instance.player.coins);
	}

	[Fact]
	public void ALockedCarCannotBePaintedUpgradedOrDriven()
	{
		string shown = Run("click btnCar2", "show");
		foreach (string button in new[] { "btnColor", "btnPlay", "btnUpSpeed", "btnUpBrake", "btnUpFuel", "btnUpAcc" })
		{
			Assert.Contains(button + ": not interactable", shown);
		}
	}

	[Fact]
	public void ColourAndUpgradesMoveTheCarToTheColourOfTheNextStat()
	{
		Run("click btnColor");
		Assert.Equal(1, Current.colorIndex);
		Assert.Contains("txtMaxSpeed: 170", Run("show"));
		Run("click btnUpBrake");
		Assert.Equal(2, Current.colorIndex);
		Assert.Equal(13, Current.Brake);
		Run("click btnColor", "click btnColor");
		Assert.Equal(0, Current.colorIndex);
		Run("click btnUpSpeed", "click btnUpSpeed", "click btnUpSpeed");
		Assert.Equal(3, Current.colorIndex);
		Assert.Contains("btnUpSpeed: not interactable", Run("show"));
	}

	[Fact]
	public void RoadTwoIsPickedOnceBoughtAndTheGarageIsKeptForTheNextRun()
	{
		Run("click btnBuyCar2", "click btnCar2", "click btnColor", "click btnPlay", "click btnRoad2", "run 1");
		Assert.Equal("Garage", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Assert.Contains("txtPlayerCoin: 23000", Run("click btnBuyRoad2", "show"));

		PlayerManager.Instance.player = new Player();
		CarManager.Instance.currentCar = CarManager.Instance.cars[0];
		Program.Start();
		Assert.Contains("txtPlayerCoin: 23000", Run("show"));
		Assert.Contains("no active, interactable button btnBuyCar2", Run("click btnBuyCar2", "click btnCar2"));
		Assert.Equal(1, Current.colorIndex);
		Assert.Contains("scene: map2", Run("click btnPlay", "click btnRoad2", "run 1", "show"));
	}

	[Fact]
	public void RoadTwoCannotBeBoughtWithoutItsPrice()
	{
		PlayerManager.Instance.player.coins = 19999;
		Assert.Contains("txtPlayerCoin: 19999", Run("click btnPlay", "click btnBuyRoad2", "show"));
		Assert.Equal(0, PlayerPrefs.GetInt("ROAD2_LOCKED", 0));
	}

	[Fact]
	public void BackLeavesThePickerThenQuitsAndRankOpensTheLeaderboard()
	{
		Assert.Contains("txtRoadCoin2: 20000", Run("click btnPlay", "show"));
		Assert.Contains("txtCarCoin: 1000", Run("click btnBack", "show"));
		Assert.NotNull(GameObject.Find("CarOK0"));
		Assert.Contains("(leaderboard UI)", Run("click btnRank"));
		Run("click btnBack");
		Assert.True(Application.quitRequested);
	}
}
