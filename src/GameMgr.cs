/*
 * Runs one race session around a single LineCarControl. InitPlayer copies the chosen car's stats
 * onto it. GameUpdate then drags helper triggers along behind it, drains fuel and pushes speed and
 * gear to the HUD, while UpdateCoin raises its top speed as coins come in. CarCollision ends a run
 * by saving record score and coins and showing the result panel, and Retry, StartGame and
 * ContinueGame reset time scale and run state. lineCarControl and the three trigger objects must
 * be assigned before these methods run.
 */
using PreviewLabs;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMgr
{
	public static GameMgr Instance;

	public bool bGameOver;

	//游戏速度
	public float currentSpeed = 0;

	public GameMgr()
	{
		// Each construction overwrites the static Instance, so the most recently created GameMgr
		// is the one other code reaches.
		Instance = this;
	}

	public GameState GameState {get; set;}


	public void LoadMaps()
	{
	}


	public int score=0;
	public int gear=0;

	public int coins=0;

	//玩家车子完成加载
	public void InitPlayer()
	{
		// Requires CarManager to have a current car. Its stats replace whatever lineCarControl
		// held, and the mirror list is rebuilt with only this car's back camera before mirrors are
		// reapplied.
		lineCarControl.MaxSpeed = CarManager.Instance.currentCar.MaxSpeed;
		lineCarControl.Brake  = CarManager.Instance.currentCar.Brake;
		lineCarControl.Acc    = CarManager.Instance.currentCar.Acc;
		lineCarControl.Fuel    = CarManager.Instance.currentCar.Fuel;

		SetManager.Instance.mirrorList.Clear();
		SetManager.Instance.mirrorList.Add(lineCarControl.backCamera);
		SetManager.Instance.SetUseMirrors(SetManager.Instance.UseMirrors);
	}

	public LineCarControl lineCarControl;
	public string Day_Car = "map3";

	//游戏中触发隐藏背后汽车的触发器
	public GameObject triggerHideCar;

	//游戏中触发隐藏背后金币的触发器
	public GameObject triggerHideCoin;

	//游戏中触发增加分数的触发器
	public GameObject triggerScoreCar;

	private float fuel = 0;
	private float maxSpeed = 0;

	public bool useFuel=false;
	public float startPlayTime;
	public bool over=false;

	Vector3 distanceHideCar;

	public string garageName="Garage";
	public void GameUpdate()
	{

		currentSpeed = lineCarControl.CurrentSpeed;

		//隐藏车子的触发器跟随着车子的Z坐标后面80米移动
		//重新设置好隐藏车子的触发器的坐标
		distanceHideCar = lineCarControl.transform.position;
		// Keeps the car's x and y and puts both hide triggers 80 units behind it on z; for
		// example, a car at z=500 places them at z=420.
		distanceHideCar.z = lineCarControl.transform.position.z - 80;

		triggerHideCar.transform.position = distanceHideCar;

		triggerHideCoin.transform.position = distanceHideCar;

		//增加分数的触发器跟随着车子的Z坐标后面0米移动
		//重新设置好增加分数的触发器的坐标
		triggerScoreCar.transform.position = lineCarControl.transform.position;

		// Fuel drops by the elapsed seconds on each call and stops once it reaches zero or below,
		// so it can end slightly negative after the last step.
		if (lineCarControl.useFuel && lineCarControl.Fuel > 0)
		{
			lineCarControl.Fuel -= Time.deltaTime;

			SingleMono<GameViewPresenter>.Instance.UpdateFuel(lineCarControl.Fuel);


		}

		UpdateCurrentSpeed();
	}


	public void Retry()
	{
		Time.timeScale = 1;

		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}


	public void StartGame()
	{
		startPlayTime=Time.time;

		//进入游戏场景
		SceneManager.LoadScene(RoadViewPresenter.currentScene);

		score=0;
		coins=0;

		over=false;

		lineCarControl.MaxSpeed=150;
	}

	public void GameOver()
	{
	}

	public void UpdateScore()
	{
		SingleMono<GameInfoViewPresenter>.Instance.UpdateScore(score);
	}

	public void UpdateCoin()
	{
		SingleMono<GameInfoViewPresenter>.Instance.UpdateCoin(coins);

		if (coins > 50)
		{
			// Uses integer division: 60 coins give 150+30=180, and from 902 coins upward the
			// result passes 600 and is clamped.
			lineCarControl.MaxSpeed = 150 + coins / 2;
			if (lineCarControl.MaxSpeed > 600)
				lineCarControl.MaxSpeed = 600;
		}
	}

	public void UpdateCurrentSpeed()
	{
		SingleMono<GameInfoViewPresenter>.Instance.UpdateCurrentSpeed(currentSpeed);
		SingleMono<GameInfoViewPresenter>.Instance.UpdateGear(lineCarControl.m_GearNum);
	}

	public void CarCollision()
	{
		Sprite carIcon = GamePlay.Instance.sprites[CarManager.Instance.currentCar.id];

		// Score and coins replace the saved values only when higher, and the Player setters
		// persist them at once.
		bool recordScore = score > PlayerManager.Instance.player.Score;
		if(recordScore)
		{
			PlayerManager.Instance.player.Score = score;
		}

		bool recordCoins = coins > PlayerManager.Instance.player.coins;
		if (recordCoins)
		{
			PlayerManager.Instance.player.coins = coins;
		}



		PlayerManager.Instance.AddCoins(coins);

		SingleMono<OverViewPresenter>.Instance.ShowPanel();
		SingleMono<OverViewPresenter>.Instance.UpdateOverInfo(carIcon, score, coins, PlayerManager.Instance.player.Score);
	}

	public void CarFuel(bool b)
	{
		lineCarControl.useFuel = b;

		if (b)
		{
			if (lineCarControl.Fuel > 0)
			{
				lineCarControl.fuelAudioSource.Play();
			}
			else
			{
				// Asking for fuel use with an empty tank leaves it switched off and plays no
				// sound.
				lineCarControl.useFuel = false;
			}
		}
		else
		{
			lineCarControl.fuelAudioSource.Stop();
		}
	}

	public void ContinueGame()
	{
		Time.timeScale = 1;

		over = false;

		//玩家车子位置复位
		lineCarControl.Body.transform.localPosition = Vector3.zero;
	}
}
