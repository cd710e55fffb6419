/*
 * Pause panel whose clicks either go to the presenter as PauseViewEvent names or toggle the quit,
 * restart and settings dialog images locally. SelButton, SelTilt and SelWheel repaint the three
 * control-mode icons so that exactly one looks selected. UpdateMirrors and UpdateSound write
 * caller-supplied text into their labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseView : ViewMono<PauseViewPresenter>
{
    /// <summary>
    /// These are the three control-mode icons, and after any Sel call only one of them shows
    /// sprOnOff[0].
    /// </summary>
    [SerializeField]
    private Image imgButton, imgTilt, imgWheel;
    /// <summary>
    /// Index 0 is the selected look and index 1 the unselected look, so the Sel methods need at
    /// least two entries or they throw IndexOutOfRangeException.
    /// </summary>
    [SerializeField]
    private Sprite[] sprOnOff;

    protected override bool HandButton(GameObject btn)
    {
        if (base.HandButton(btn))
        {
            return true;
        }

        switch (btn.name)
        {
            case "btnButton":
                {
                    OnSendMessage(PauseViewEvent.Button.ToString());
                    break;
                }
            case "btnResume":
                {
                    OnSendMessage(PauseViewEvent.Resume.ToString());
                    break;
                }
            case "btnTilt":
                {
                    OnSendMessage(PauseViewEvent.Tilt.ToString());
                    break;
                }
            case "btnWheel":
                {
                    OnSendMessage(PauseViewEvent.Wheel.ToString());
                    break;
                }
            // The Show, No and Close buttons only toggle dialog images inside this view and send
            // nothing to the presenter.
            case "btnShowQuit":
                {
                    ShowQuit();
                    break;
                }
            case "btnShowRestart":
                {
                    ShowRestart();
                    break;
                }
            case "btnShowSet":
                {
                    ShowSet();
                    break;
                }
            case "btnNoQuit":
                {
                    BtnNoQuit();
                    break;
                }
            // Confirming quit calls StartGame before it sends Menu, while btnYesRestart sends
            // Restart first and calls StartGame afterwards.
            case "btnYesQuit":
                {
                    GameMgr.Instance.StartGame();
                    Debug.Log("退出游戏");
                    OnSendMessage(PauseViewEvent.Menu.ToString());
                    break;
                }
            case "btnYesRestart":
                {
                    OnSendMessage(PauseViewEvent.Restart.ToString());
                    Debug.Log("重开游戏");
                    GameMgr.Instance.StartGame();
                    break;
                }
            case "btnNoRestart":
                {
                    BtnNoRestart();
                    break;
                }
            case "btnMirrors":
                {
                    OnSendMessage(PauseViewEvent.Mirrors.ToString());
                    break;
                }
            case "btnSound":
                {
                    OnSendMessage(PauseViewEvent.Sound.ToString());
                    break;
                }
            case "btnCloseSet":
                {
                    BtnCloseSet();
                    break;
                }

        }


        // The click always counts as handled, even for button names that match no case.
        return true;
    }

    public void SelButton()
    {
        // overrideSprite changes the displayed sprite while leaving each Image's own sprite as it
        // is.
        imgButton.overrideSprite = sprOnOff[0];
        imgTilt.overrideSprite = sprOnOff[1];
        imgWheel.overrideSprite = sprOnOff[1];
    }

    public void SelWheel()
    {
        imgButton.overrideSprite = sprOnOff[1];
        imgTilt.overrideSprite = sprOnOff[1];
        imgWheel.overrideSprite = sprOnOff[0];
    }
    public void SelTilt()
    {
        imgButton.overrideSprite = sprOnOff[1];
        imgTilt.overrideSprite = sprOnOff[0];
        imgWheel.overrideSprite = sprOnOff[1];
    }
    public void UpdateMirrors(string str)
    {
        // This indexes TextDict directly, so a missing txtMirrors throws KeyNotFoundException,
        // unlike the base UpdateText, which skips unknown keys.
        TextDict["txtMirrors"].text = str;
    }
    public void UpdateSound(string str)
    {
        TextDict["txtSound"].text = str;
    }
    public void ShowQuit()
    {
        // Activating the image's GameObject also brings up its child buttons, and the matching Btn
        // methods deactivate it again.
        ImgDict["imgQuit"].gameObject.SetActive(true);
    }
    public void ShowRestart()
    {
        ImgDict["imgRestart"].gameObject.SetActive(true);
    }
    public void ShowSet()
    {
        ImgDict["imgSet"].gameObject.SetActive(true);
    }
    public void BtnNoQuit()
    {
        ImgDict["imgQuit"].gameObject.SetActive(false);
    }
    public void BtnNoRestart()
    {
        ImgDict["imgRestart"].gameObject.SetActive(false);
    }
    public void BtnCloseSet()
    {
        ImgDict["imgSet"].gameObject.SetActive(false);
    }
}
