/*
 * Runs the car selection screen. Button clicks become CarsViewEvent messages for the presenter
 * through OnSendMessage, and the presenter calls the public Update and Show methods to refresh
 * coins, prices, stats, upgrade buttons and the car model. ShowCar and DestroyCar share
 * CurrCarObj, so this view keeps at most one car model on stage. Showing the panel turns on the
 * CarPos object, and hiding it removes the car and turns CarPos off.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarsView : ViewMono<CarsViewPresenter>
{
	[SerializeField]
	Transform CarPos;

	[HideInInspector]
	public GameObject CurrCarObj;

	[SerializeField]
	GameObject objLock;
	[SerializeField]
	Dropdown selController;

	/// <summary>
	/// Write-only: true shows the lock marker and disables the Color and Play buttons, and false
	/// reverses both.
	/// </summary>
	public bool Lock
	{
		set
		{
			objLock.SetActive(value);
			SetButtonInteractable("btnColor", !value);
			SetButtonInteractable("btnPlay", !value);
		}
	}

	/// <summary>
	/// Base handling gets the click first. Otherwise the button's name picks the event, unlisted
	/// names are ignored, and true is returned either way.
	/// </summary>
	protected override bool HandButton(GameObject btn)
	{
		if (base.HandButton(btn))
		{
			return true;
		}
		switch (btn.name)
		{
			case "btnBack":
				OnSendMessage(CarsViewEvent.Back.ToString(), null);
				break;
			case "btnPlay":
				OnSendMessage(CarsViewEvent.Play.ToString(), null);
				break;
			case "btnNextCar":
				OnSendMessage(CarsViewEvent.NextCar.ToString(), null);
				break;
			case "btnPreCar":
				OnSendMessage(CarsViewEvent.PreCar.ToString(), null);
				break;
			case "btnBuyCar":
				OnSendMessage(CarsViewEvent.BuyCar.ToString(), null);
				break;
			case "btnRate":
				OnSendMessage(CarsViewEvent.Rate.ToString(), null);
				break;
			case "btnShare":
				OnSendMessage(CarsViewEvent.Share.ToString(), null);
				break;
			case "btnGetFree":
				OnSendMessage(CarsViewEvent.FreeCoins.ToString(), null);
				break;
			case "btnRank":
				OnSendMessage(CarsViewEvent.Rank.ToString(), null);
				break;
			case "btnUpSpeed":
				OnSendMessage(CarsViewEvent.UpSpeed.ToString(), null);
				break;
			case "btnUpBrake":
				OnSendMessage(CarsViewEvent.UpBrake.ToString(), null);
				break;
			case "btnUpFuel":
				OnSendMessage(CarsViewEvent.UpFuel.ToString(), null);
				break;
			case "btnUpAcc":
				OnSendMessage(CarsViewEvent.UpAcc.ToString(), null);
				break;
			case "btnLevel":
				OnSendMessage(CarsViewEvent.Level.ToString(), null);
				break;
			case "btnSet":
				OnSendMessage(CarsViewEvent.Set.ToString(), null);
				break;
			case "btnColor":
				OnSendMessage(CarsViewEvent.Color.ToString(), null);
				break;
			case "btnCar1":
				OnSendMessage(CarsViewEvent.Car1.ToString(), null);
				break;
			case "btnCar2":
				OnSendMessage(CarsViewEvent.Car2.ToString(), null);
				break;
			case "btnBuyCar2":
				OnSendMessage(CarsViewEvent.BuyCar2.ToString(), null);
				break;
			case "btnCar3":
				OnSendMessage(CarsViewEvent.Car3.ToString(), null);
				break;
			case "btnBuyCar3":
				OnSendMessage(CarsViewEvent.BuyCar3.ToString(), null);
				break;
		}
		return true;
	}

	public void UpdatePlayerCoin(int coin)
	{
		UpdateText("txtPlayerCoin", coin);
	}

	public void ShowCar(string carName)
	{
		// The previous model is destroyed first, then the new one is loaded by name from Resources
		// and placed at CarPos with its rotation.
		DestroyCar();
		CurrCarObj = Instantiate(Resources.Load(carName), CarPos.position, CarPos.rotation) as GameObject;
	}


	public void ActiveDown()
	{
		if (!CarPos.gameObject.activeSelf)
		{
			CarPos.gameObject.SetActive(true);
		}
	}
	
	public void DisActiveDown()
	{
		if (CarPos.gameObject.activeSelf)
		{
			CarPos.gameObject.SetActive(false);
		}
	}

	public void UpdateInfo(Car car)
	{
		UpdateText("txtCarCoin", car.price);
		UpdateText("txtMaxSpeed", car.MaxSpeed);
		UpdateText("txtMaxFuel", car.Fuel);
		UpdateText("txtBrake", car.Brake);
		UpdateText("txtAcc", car.Acc);

		// Each stat bar is the value over a fixed top. A speed of 150 fills 150 / 200 = 0.75 of
		// the bar, and a brake of 5 fills 5 / 20 = 0.25.
		ImgDict["imgSpeed"].fillAmount = car.MaxSpeed / 200f;
        ImgDict["imgBrake"].fillAmount = car.Brake / 20f;
        ImgDict["imgFuel"].fillAmount = car.Fuel / 10f;
        ImgDict["imgAcc"].fillAmount = car.Acc / 10f;
		
		// A locked car shows the lock marker and cannot be played or recoloured.
		Lock = car.Locked;
	}


	public void UpdateCar2Info(Car car)
	{
		UpdateText("txtCarCoin2", car.price);
		// The buy button stays visible only while this car is locked.
		SetButtonActive("btnBuyCar2",car.Locked);
	}
	public void UpdateCar3Info(Car car)
	{
		UpdateText("txtCarCoin3", car.price);
		SetButtonActive("btnBuyCar3",car.Locked);
	}
	public void DestroyCar()
	{
		// Clearing the field after Destroy makes later calls, as from ShowCar and HidePanel, do
		// nothing.
		if (null != CurrCarObj)
		{
			Destroy(CurrCarObj);
			CurrCarObj = null;
		}
	}
	public override void ShowPanel()
	{
		base.ShowPanel();
		ActiveDown();
	}
	
	public override void HidePanel()
	{
		// The car model and its stand are removed before the base hide runs.
		DestroyCar();
		DisActiveDown();
		base.HidePanel();
	}

	public void UpdateUpSpeed(bool b)
	{
		// Each upgrade button is enabled or disabled directly by the flag the presenter passes.
		GetButton("btnUpSpeed").interactable = b;
	}

	public void UpdateUpFuel(bool b)
	{
		GetButton("btnUpFuel").interactable = b;
	}
	
	public void UpdateUpAcc(bool b)
    {
		GetButton("btnUpAcc").interactable = b;
	}
	
	public void UpdateUpBrake(bool b)
    {
		GetButton("btnUpBrake").interactable = b;
	}
}
