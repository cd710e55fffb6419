/*
 * Road selection panel that sends a RoadViewEvent for each road, buy and back button and shows or
 * hides a loading object. It also shows the road 2 price, the player's coins and the buy button
 * according to stored preferences.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoadView : ViewMono<RoadViewPresenter>
{
    public GameObject objLoading;

    protected override void InitPanel()
    {
        base.InitPanel();
        // Loading starts hidden, and InitPanel runs at the end of the base Awake after all
        // dictionaries are built.
        ShowLoading(false);
    }

    protected override bool HandButton(GameObject btn)
    {
        if (base.HandButton(btn))
        {
            return true;
        }
        switch (btn.name)
        {
            case "btnRoad1":
                {
                    OnSendMessage(RoadViewEvent.Road1.ToString());
                    break;
                }
            case "btnRoad2":
                {
                    OnSendMessage(RoadViewEvent.Road2.ToString());
                    break;
                }
            case "btnBuyRoad2":
                {
                    OnSendMessage(RoadViewEvent.BuyRoad2.ToString());
                    break;
                }
            case "btnBack":
                {
                    OnSendMessage(RoadViewEvent.Back.ToString());
                    break;
                }
        }


        return true;
    }

    public void ShowLoading(bool show)
    {
        // objLoading is a public field that is not set in this class, so it must be assigned
        // before Awake runs.
        objLoading.SetActive(show);
    }

    /// <summary>
    /// The price shown is GameData.priceOfRoad2. The buy button stays visible while ROAD2_LOCKED reads 0,
    /// which includes a missing key, so only a stored nonzero value hides it.
    /// </summary>
    public void ShowBuyRoad2()
    {
        UpdateText("txtRoadCoin2", GameData.priceOfRoad2);
        int locked = PlayerPrefs.GetInt("ROAD2_LOCKED", 0);
        // SetButtonActive does nothing when btnBuyRoad2 was not indexed.
        SetButtonActive("btnBuyRoad2", locked == 0);
    }

    public void UpdatePlayerCoin(int coin)
    {
        // UpdateText skips the write if no Text named txtPlayerCoin was found, so a missing label
        // fails without an error.
        UpdateText("txtPlayerCoin", coin);
    }
}
