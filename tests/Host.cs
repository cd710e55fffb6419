using System.IO;
using UnityEngine;
using Xunit;

// The engine and the game's singletons are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the host on "Garage" with empty prefs, and sends it commands.
/// </summary>
public class Host
{
	static Host()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "traffic-racer-test-prefs");
	}

	public Host()
	{
		PlayerPrefs.DeleteAll();
		PlayerManager.Instance.player = new Player();
		CarManager.Instance.currentCar = CarManager.Instance.cars[0];
		Time.timeScale = 1;
		Input.acceleration = Vector3.zero;
		Application.quitRequested = false;
		Program.Start();
	}

	/// <summary>
	/// What the commands print.
	/// </summary>
	protected static string Run(params string[] lines)
	{
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		foreach (string line in lines)
		{
			Program.Do(line);
		}
		System.Console.SetOut(console);
		return output.ToString();
	}

	/// <summary>
	/// From the garage to road 1's first frame.
	/// </summary>
	protected static LineCarControl Race()
	{
		Run("click btnPlay", "click btnRoad1", "run 1");
		return GameMgr.Instance.lineCarControl;
	}
}

public class StartTests : Host
{
	[Fact]
	public void StartShowsTheGaragesCoinsAndCurrentCar()
	{
		string shown = Run("show");
		Assert.Contains("scene: Garage", shown);
		Assert.Contains("txtPlayerCoin: 50000", shown);
		Assert.Contains("txtCarCoin: 1000", shown);
		Assert.Equal("CarOK0", GameObject.Find("CarOK0").name);
	}

	[Fact]
	public void ALineThatCannotBeCarriedOutSaysWhyAndTheHostGoesOn()
	{
		string shown = Run("fly", "click btnNope", "click btnRoad1", "run x", "show");
		Assert.Contains("cannot do 'fly'", shown);
		Assert.Contains("no active, interactable button btnNope", shown);
		Assert.Contains("no active, interactable button btnRoad1", shown);
		Assert.Contains("not a number of frames: x", shown);
		Assert.Contains("scene: Garage", shown);
	}
}
