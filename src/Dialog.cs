/*
 * Shows short text messages as a banner that slides down from above the top of the screen, stays
 * for a second and slides back. Dialog is a lazily created singleton and shows one banner at a
 * time. Messages that arrive while a banner is visible wait in dataList, and each banner's closing
 * animation starts the next queued one.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public class Dialog
{
    private Transform parent;
    private GameObject _dialog;

    //数据队列
    private List<string> dataList = new List<string>();

    /// <summary>
    /// 显示消息，若消息为空则不显示
    /// </summary>
    public GameObject Show(string message)
    {
        if (string.IsNullOrEmpty(message))
        {
            return null;
        }
        dataList.Add(message);
        // Returns null when a banner is already showing; the message stays queued and is displayed
        // after the current banner closes.
        return Creat(message);
    }
    private GameObject Creat(string message)
    {
        if (_dialog != null)
        {
            return null;
        }
        _dialog = Object.Instantiate(Resources.Load("Dialog")) as GameObject;
        _dialog.transform.parent = Parent;
        _dialog.transform.localPosition = Vector3.zero;
        _dialog.transform.localRotation = Quaternion.Euler(Vector3.zero);
        _dialog.transform.localScale = Vector3.one;
        UILabel label = _dialog.transform.FindChild("message").GetComponent<UILabel>();
        label.text = message;
        // Background height is the label's laid-out height plus 20, e.g. a 40 px label gives a 60
        // px background.
        int _height = 20 + label.height;
        Transform trans = _dialog.transform.FindChild("bask");

        //处理纯色背景的问题
        UITexture ut = trans.GetComponent<UITexture>();
        if(ut != null)
        {
            ut.height = _height;
        }
        else
        {
            UISprite us = trans.GetComponent<UISprite>();
            us.height = _height;
        }

        float halfScreenHeight = _dialog.GetComponentInParent<UIRoot>().activeHeight / 2f;
        // Starts one banner height above the top edge, e.g. activeHeight 720 and _height 60 put it
        // at y 420, just out of view.
        _dialog.transform.localPosition = new Vector3(0, halfScreenHeight + _height, 0);

        if(dataList.Count > 0)
        {
            string[] arr = dataList.ToArray();
            for (int i = 0; i < arr.Length; i++ )
            {
                // Only the first matching entry is removed, so duplicate messages are each shown
                // in turn.
                if(arr[i].Equals(message))
                {
                    dataList.Remove(arr[i]);
                    break;
                }
            }
        }

        // Slides to the top edge in 0.5 s, waits 1 s, slides back out in 0.5 s, then destroys the
        // banner and shows the next queued message, if any.
        _dialog.transform.DOLocalMoveY(halfScreenHeight, 0.5f).OnComplete(delegate()
        {
            _dialog.transform
                .DOLocalMoveY(halfScreenHeight + _height, 0.5f)
                .SetDelay(1)
                .OnComplete(delegate()
            {
                Object.Destroy(_dialog);
                _dialog = null;

                if(dataList.Count > 0)
                {
                    Creat(dataList[0]);
                }
            });

        });

        return _dialog;
    }

    private Transform Parent
    {
        get
        {
            // Looked up lazily and cached. It stays null while no object tagged GuiCamera exists.
            if (parent == null)
            {
                GameObject go = GameObject.FindGameObjectWithTag("GuiCamera");
                if (go != null)
                {
                    parent = go.transform;
                }
            }
            return parent;
        }
    }
    private static Dialog _instance = null;
    public static Dialog Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new Dialog();
            }
            return _instance;
        }
    }


}
