using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RaceTests : Host
{
	[Fact]
	public void ThrottleAndBrakeMoveTheSpeedAndGearOnTheHud()
	{
		LineCarControl car = Race();
		string fast = Run("press btnThrottleW", "run 200", "show");
		Assert.Contains("txtMisson: MISSION 1", fast);
		Assert.Contains("txtCurrentSpeed: 150", fast);
		Assert.Contains("txtCurrentGear: 4", fast);
		Assert.True(car.transform.position.z > 100);
		string stopped = Run("release btnThrottleW", "press btnBrakeG", "run 60", "show");
		Assert.Contains("txtCurrentSpeed: 0", stopped);
		Assert.Contains("txtCurrentGear: 1", stopped);
		Assert.Equal("shache", SoundManager.Instance.GetComponent<AudioSource>().clip.name);
	}

	[Fact]
	public void SteeringFollowsTheButtonsOrTheChosenTiltAndReversingDrivesBack()
	{
		LineCarControl car = Race();
		Run("press btnSteerLeft", "run 10", "release btnSteerLeft");
		Assert.True(car.transform.position.x < 0);
		SetManager.Instance.Control = SetManager.CONTROL_TILT;
		Run("tilt 1", "press btnSteerLeft", "run 20");
		Assert.True(car.transform.position.x > 0);
		Run("click btnToggleReversing", "press btnThrottleW", "run 20");
		Assert.True(car.transform.position.z < 0);
	}

	[Fact]
	public void TheBoostPassesTopSpeedAndDrainsTheGaugeUntilReleasedOrEmpty()
	{
		LineCarControl car = Race();
		Run("press btnThrottleW", "run 200", "press btnFull", "run 100");
		Assert.True(car.CurrentSpeed > car.MaxSpeed);
		Assert.Contains("imgFull: 0.6", Run("show"));
		Assert.True(car.fuelAudioSource.isPlaying);
		Run("release btnFull", "run 1");
		Assert.Equal(car.MaxSpeed, car.CurrentSpeed);
		Assert.False(car.fuelAudioSource.isPlaying);

		car.Fuel = 0;
		Run("press btnFull", "run 10");
		Assert.False(car.useFuel);
		Assert.Equal(car.MaxSpeed, car.CurrentSpeed);
	}

	[Fact]
	public void ACameraSwitchEnablesOnlyThatCamera()
	{
		Race();
		string shown = Run("click btnNextCamBack", "show");
		Assert.Contains("imgNextCamBack: 1", shown);
		Assert.DoesNotContain("imgNextCamCenter", shown);
		Assert.True(GameObject.Find("CameraBack").GetComponent<Camera>().enabled);
		Assert.False(GameObject.Find("CameraCenter").GetComponent<Camera>().enabled);
	}

	[Fact]
	public void RetryReloadsTheRoad()
	{
		LineCarControl car = Race();
		Run("press btnThrottleW", "run 50", "click btnRetry", "run 1");
		Assert.Equal("map1", SceneManager.GetActiveScene().name);
		Assert.NotSame(car, GameMgr.Instance.lineCarControl);
		Assert.Equal(0, GameMgr.Instance.lineCarControl.CurrentSpeed);
	}
}
