/*
 * Game-over panel that turns button clicks into OverViewEvent names for its presenter and fills in
 * the car sprite and score texts. One second after opening, it shows either the crashed image or
 * the over image and then freezes game time. The menu and restart buttons call
 * GameMgr.Instance.StartGame before they send their event.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class OverView : ViewMono<OverViewPresenter>
{
    protected override bool HandButton(GameObject btn)
    {
        Debug.Log("dddddddddddddddddddd+" + btn.name);
        // The base returns true when OnSendMessage has no subscriber, so this stops before any
        // event is sent.
        if (base.HandButton(btn))
        {
            return true;
        }

        switch (btn.name)
        {
            case "btnCancel":
                {
                    OnSendMessage(OverViewEvent.Cancel.ToString());
                    break;
                }
            case "btnFree":
                Debug.Log("dddddddddddddddddddd");
                OnSendMessage(OverViewEvent.Free.ToString());
                break;
            case "btnRank":
                OnSendMessage(OverViewEvent.Rank.ToString());
                break;
            case "btnMenu":
            {
                GameMgr.Instance.StartGame();
                OnSendMessage(OverViewEvent.Menu.ToString());
                break;
            }
            case "btnRestart":
            {
                GameMgr.Instance.StartGame();
                OnSendMessage(OverViewEvent.Restart.ToString());
                break;
            }
            case "btnLevel":
            {
                OnSendMessage(OverViewEvent.Achievement.ToString());
                break;
            }
        }

        return true;
    }

    public void btnCancelActive()
    {
        // This indexes ImgDict directly, so it throws KeyNotFoundException if no Image named
        // imgCrashed or imgOver was found under ViewObject.
        ImgDict["imgCrashed"].gameObject.SetActive(false);
        ImgDict["imgOver"].gameObject.SetActive(true);
    }
 
    public override void ShowPanel()
    {
        base.ShowPanel();
        // Invoke uses scaled time, so Show runs after one second of game time once the panel is
        // active.
        Invoke("Show",1);
    }

    void Show()
    {

        if (Mad.Instance.HasVideo())
        {
            ImgDict["imgCrashed"].gameObject.SetActive(true);
        }
        else
        {
            btnCancelActive();
        }

        // A timeScale of 0 halts scaled time and pending Invoke timers until something sets it
        // back.
        Time.timeScale = 0;
    }

   

    public void UpdateOverInfo(Sprite sp, int score, int coins,int highScore)
    {
        ImgDict["imgCar"].sprite = sp;
        TextDict["txtScore"].text = score + "";
        TextDict["txtCoins"].text = coins + "";
        TextDict["txtHightScore"].text = highScore + "";
    }
}
