/*
 * Runs the garage screen. The view reports each button as an event name, and OnMessage parses it
 * and changes the selected car, the coins or a car's saved lock and colour. UpdateView then
 * redraws everything from the CarManager and PlayerManager singletons. Play hands over to
 * RoadViewPresenter's panel, and the cases that return early skip the redraw.
 */
using UnityEngine;

public enum CarsViewEvent
{
	Back, Play, NextCar, PreCar, BuyCar, Rate, Share, FreeCoins, Rank, UpSpeed, UpBrake, UpFuel, UpAcc,
	Level, Set, Color, Car1, Car2, BuyCar2, Car3, BuyCar3
}

/// <summary>
/// The garage: picks, buys, paints and upgrades the cars, then leads to the road picker.
/// </summary>
public class CarsViewPresenter : SingleMono<CarsViewPresenter>
{
	CarsView view;

	protected override void Awake()
	{
		base.Awake();
		view = GetComponent<CarsView>();
		view.OnSendMessage = OnMessage;
	}

	// The view's dictionaries are filled after this component's Awake, so it is filled here.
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
		CarManager carManager = CarManager.Instance;
		Car car = carManager.currentCar;
		view.UpdatePlayerCoin(PlayerManager.Instance.player.coins);
		view.ShowCar(car.name);
		view.UpdateInfo(car);
		view.UpdateCar2Info(carManager.cars[1]);
		view.UpdateCar3Info(carManager.cars[2]);
		view.UpdateUpSpeed(CanUp(car, GameData.carSpeed));
		view.UpdateUpBrake(CanUp(car, GameData.carBrake));
		view.UpdateUpFuel(CanUp(car, GameData.carFuel));
		view.UpdateUpAcc(CanUp(car, GameData.carAcc));
	}

	/// <summary>
	/// An upgrade needs an owned car and a colour whose stat is higher in that table.
	/// </summary>
	bool CanUp(Car car, float[][] table)
	{
		return !car.Locked && car.UpColor(table) >= 0;
	}

	void Select(int id)
	{
		CarManager.Instance.currentCar = CarManager.Instance.cars[id];
	}

	void Buy(Car car)
	{
		Player player = PlayerManager.Instance.player;
		// For example, a locked car priced 100 with exactly 100 coins is bought and leaves 0
		// coins.
		if (car.Locked && player.coins >= car.price)
		{
			player.coins -= car.price;
			car.Locked = false;
		}
	}

	void Up(Car car, float[][] table)
	{
		int color = car.UpColor(table);
		if (color >= 0)
		{
			car.colorIndex = color;
		}
	}

	void OnMessage(string v, object o)
	{
		CarManager carManager = CarManager.Instance;
		Car car = carManager.currentCar;
		int count = carManager.cars.Length;
		// The view's string must match a CarsViewEvent name exactly; Enum.Parse throws on any
		// other.
		switch ((CarsViewEvent)System.Enum.Parse(typeof(CarsViewEvent), v))
		{
			case CarsViewEvent.NextCar:
				// Both moves wrap around: with four cars, next from id 3 gives 0, and back from 0
				// gives (0 + 4 − 1) % 4 = 3. Adding count keeps the operand from going negative.
				Select((car.id + 1) % count);
				break;
			case CarsViewEvent.PreCar:
				Select((car.id + count - 1) % count);
				break;
			case CarsViewEvent.Car1:
				Select(0);
				break;
			case CarsViewEvent.Car2:
				Select(1);
				break;
			case CarsViewEvent.Car3:
				Select(2);
				break;
			case CarsViewEvent.BuyCar:
				Buy(car);
				break;
			case CarsViewEvent.BuyCar2:
				Buy(carManager.cars[1]);
				break;
			case CarsViewEvent.BuyCar3:
				Buy(carManager.cars[2]);
				break;
			case CarsViewEvent.Color:
				// Stats are indexed by colour, so repainting also changes the car's speed, brake,
				// fuel and acceleration.
				car.colorIndex = (car.colorIndex + 1) % GameData.carColors.Length;
				break;
			case CarsViewEvent.UpSpeed:
				Up(car, GameData.carSpeed);
				break;
			case CarsViewEvent.UpBrake:
				Up(car, GameData.carBrake);
				break;
			case CarsViewEvent.UpFuel:
				Up(car, GameData.carFuel);
				break;
			case CarsViewEvent.UpAcc:
				Up(car, GameData.carAcc);
				break;
			case CarsViewEvent.Play:
				view.HidePanel();
				SingleMono<RoadViewPresenter>.Instance.ShowPanel();
				return;
			case CarsViewEvent.Back:
				Application.Quit();
				return;
			case CarsViewEvent.Rank:
				Social.ShowLeaderboardUI();
				return;
			default:
				// Rate, Share, FreeCoins, Level and Set have no screen or service in this project.
				return;
		}
		UpdateView();
	}
}
