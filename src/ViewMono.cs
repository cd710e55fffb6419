/*
 * Base for UI views that, on Awake, attaches the presenter component and indexes the buttons,
 * texts and images under ViewObject by name prefix. Every btn-prefixed button is wired to
 * HandButton, which subclasses override to turn clicks into OnSendMessage calls. The keyed helpers
 * skip unknown keys, while direct indexing of the dictionaries throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ViewMono<Mediator> : MonoBehaviour where Mediator : MonoBehaviour
{
    /// <summary>
    /// Each message carries an event name plus an optional payload, which defaults to null.
    /// </summary>
    public delegate void ViewDelegate(string v, object o = null);

    public ViewDelegate OnSendMessage;

    [SerializeField]
    protected GameObject ViewObject;

    protected Dictionary<string, Button> ButtonDict = new Dictionary<string, Button>();
    protected Dictionary<string, Text> TextDict = new Dictionary<string, Text>();
    protected Dictionary<string, Image> ImgDict = new Dictionary<string, Image>();

    protected virtual void Awake()
    {
        // Unity runs the added component's Awake inside AddComponent, so at that moment the
        // dictionaries are still empty.
        this.gameObject.AddComponent<Mediator>();
        InitButton();
        InitText();
        InitImg();
        // InitPanel comes last so overrides can rely on the filled dictionaries.
        InitPanel();
    }

    protected virtual void InitPanel()
    {
    }

    protected virtual void InitButton()
    {
        // Passing true includes inactive children, so hidden dialogs and their buttons are indexed
        // too.
        Button[] all = ViewObject.transform.GetComponentsInChildren<Button>(true);
        foreach (Button b in all)
        {
            if (b.name.StartsWith("btn"))
            {
                // A duplicate name is logged, and the Add that follows then throws
                // ArgumentException, which ends the scan and the rest of Awake.
                if (ButtonDict.ContainsKey(b.name))
                {
                    Debug.LogError(" Button has key:"+b.name);
                }
                // C# gives each foreach iteration its own b, so every listener passes its own
                // button's GameObject.
                b.onClick.AddListener(delegate
                {
                    HandButton(b.gameObject);
                });
                ButtonDict.Add(b.name, b);
            }
        }
    }



    protected virtual Button GetButton(string key)
    {
        if (ButtonDict.ContainsKey(key))
        {
            return ButtonDict[key];

        }
        return null;
    }

    protected virtual void InitText()
    {
        Text[] all = ViewObject.transform.GetComponentsInChildren<Text>(true);
        foreach (Text t in all)
        {
            if (t.name.StartsWith("txt"))
            {
                if (TextDict.ContainsKey(t.name))
                {
                    Debug.LogError( " TextDict has key:" +t.name);
                }
                TextDict.Add(t.name, t);
            }
        }
    }

    protected virtual void InitImg()
    {
        Image[] all = ViewObject.transform.GetComponentsInChildren<Image>(true);
        foreach (Image img in all)
        {
            if (img.name.StartsWith("img"))
            {
                if (ImgDict.ContainsKey(img.name))
                {
                    Debug.LogError(" ImgDict has key:" + img.name);
                }
                Debug.Log("add image:" + img.name);
                ImgDict.Add(img.name, img);
            }
        }
    }

    protected virtual void UpdateText(string key, object val)
    {
        if (TextDict.ContainsKey(key))
        {
            // Unknown keys are ignored, but a null val throws NullReferenceException on ToString.
            TextDict[key].text = val.ToString();
        }
    }

    protected virtual bool HandButton(GameObject btn)
    {
        // Returning true tells overrides the click is already dealt with, so they skip sending
        // when nobody listens.
        if (OnSendMessage == null)
        {
            return true;
        }
        return false;
    }

    protected virtual void SetButtonInteractable(string key, bool flag)
    {
        if (ButtonDict.ContainsKey(key))
        {
            ButtonDict[key].interactable = flag;
        }
    }

    protected virtual void SetButtonActive(string key, bool flag)
    {
        if (ButtonDict.ContainsKey(key))
        {
            ButtonDict[key].gameObject.SetActive(flag);
        }
    }

    protected virtual void SetImageState(string key, bool flag) 
    {
        if (ImgDict.ContainsKey(key))
        {
            ImgDict[key].gameObject.SetActive(flag);
        }
    }

    public virtual void ShowPanel()
    {
        // The activeSelf checks make repeated Show or Hide calls no-ops.
        if (!ViewObject.activeSelf)
        {
            ViewObject.SetActive(true);
        }
    }
    public virtual void HidePanel()
    {
        if (ViewObject.activeSelf)
        {
            ViewObject.SetActive(false);
        }
    }

    protected virtual Image GetImage(string key)
    {

        if (ImgDict.ContainsKey(key))
        {
            return ImgDict[key];
        }
        return null;
    }
}
