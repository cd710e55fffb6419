using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PanelTests : Host
{
	static string Scene
	{
		get { return SceneManager.GetActiveScene().name; }
	}

	static void Crash()
	{
		PoolManager.Instance.GetObject("CarAI0", true);
		Run("enter Player AI", "run 60");
	}

	[Fact]
	public void TheHornSoundsAndPauseStopsTheRaceAndResumeStartsItAgain()
	{
		LineCarControl car = Race();
		Run("press btnThrottleW", "click btnHorn", "run 20");
		float speed = car.CurrentSpeed;
		Assert.True(speed > 0);
		Assert.Equal("horn", SoundManager.Instance.GetComponent<AudioSource>().clip.name);
		Run("click btnPause", "run 20");
		Assert.Equal(speed, car.CurrentSpeed);
		Run("click btnResume", "run 20");
		Assert.True(car.CurrentSpeed > speed);
	}

	[Fact]
	public void TheControlSchemeMirrorsAndSoundAreSavedAndShown()
	{
		LineCarControl car = Race();
		string shown = Run("click btnPause", "click btnShowSet", "click btnTilt", "click btnMirrors", "click btnSound", "show");
		Assert.Contains("Tilt: 1 on", shown);
		Assert.Contains("Button: 1 off", shown);
		Assert.Contains("txtMirrors: OFF", shown);
		Assert.Contains("txtSound: OFF", shown);
		Assert.False(car.backCamera.enabled);
		Assert.Equal(0, AudioListener.volume);

		shown = Run("click btnCloseSet", "click btnShowRestart", "click btnYesRestart", "run 1", "click btnPause", "click btnShowSet", "show");
		Assert.Contains("Tilt: 1 on", shown);
		Assert.Contains("txtMirrors: OFF", shown);
		Assert.Contains("txtSound: OFF", shown);
		Assert.False(GameMgr.Instance.lineCarControl.backCamera.enabled);
		Assert.Contains("Wheel: 1 on", Run("click btnWheel", "click btnMirrors", "show"));
		Assert.True(GameMgr.Instance.lineCarControl.backCamera.enabled);
	}

	[Fact]
	public void RestartAndMenuFromThePauseMenu()
	{
		Race();
		GameMgr first = GameMgr.Instance;
		Run("click btnPause", "click btnShowRestart", "click btnYesRestart", "run 1");
		Assert.Equal("map1", Scene);
		Assert.NotSame(first, GameMgr.Instance);
		Assert.Equal(1, Time.timeScale);
		Run("click btnPause", "click btnShowQuit", "click btnYesQuit", "run 1");
		Assert.Equal("Garage", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ACrashThenAVideoContinuesTheRace()
	{
		LineCarControl car = Race();
		Crash();
		Assert.Equal(0, Time.timeScale);
		Assert.DoesNotContain("imgCrashed", Run("click btnFree", "show"));
		Assert.False(GameMgr.Instance.over);
		Run("press btnThrottleW", "run 10");
		Assert.True(car.CurrentSpeed > 0);
	}

	[Fact]
	public void ACrashThenCancelShowsTheResultAndTheMenuAddsTheCoins()
	{
		Race();
		GameMgr.Instance.score = 40;
		GameMgr.Instance.coins = 12;
		Crash();
		string shown = Run("click btnCancel", "show");
		Assert.Contains("txtScore: 40", shown);
		Assert.Contains("txtCoins: 12", shown);
		Assert.Contains("txtHightScore: 40", shown);
		Assert.Contains("imgCar: 1 CarIcon0", shown);
		Assert.Contains("txtPlayerCoin: 50012", Run("click btnMenu", "run 1", "show"));

		Race();
		GameMgr.Instance.score = 5;
		Crash();
		Assert.Contains("txtHightScore: 40", Run("click btnCancel", "show"));
	}

	[Fact]
	public void TheOverPanelRestartsAndOpensTheLeaderboardAndAchievements()
	{
		Race();
		Crash();
		string shown = Run("click btnCancel", "click btnRank", "click btnLevel", "click btnRestart", "run 1");
		Assert.Contains("(leaderboard UI)", shown);
		Assert.Contains("(achievements UI)", shown);
		Assert.Equal("map1", Scene);
		Assert.Equal(1, Time.timeScale);
	}
}
