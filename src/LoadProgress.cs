/*
 * Shows one loading overlay at a time, built from the "LoadProgress" prefab under the object
 * tagged GuiCamera, and switches it between a message view and a progress-bar view. Open
 * instantiates the prefab and caches its child labels and bar texture. ShowMessage and
 * ShowProgress write to those cached parts. Close destroys the overlay so a later Open can build a
 * new one, and with a delay Open also schedules the overlay to destroy itself.
 */
using LuaFramework;
using UnityEngine;

public class LoadProgress {
    public static LoadProgress _instance = null;
    public static LoadProgress Instance {
        get {
            if (_instance == null) {
                _instance = new LoadProgress ();
            }
            return _instance;
        }
    }

    #region Previate Variables

    Transform parent;
    /// <summary>
    /// Looked up by tag on first use and cached; while no object carries the tag it stays null and
    /// is looked up again on the next access.
    /// </summary>
    Transform Parent {
        get {
            if (parent == null) {
                GameObject go = GameObject.FindWithTag ("GuiCamera");
                if (go != null) {
                    parent = go.transform;
                }
            }
            return parent;
        }
    }
    #endregion
    public const string CreatePanelMsg = "正在加载界面";
    GameObject loadObj;
    UILabel labMsg;

    UILabel mProgressMsg;
    UITexture mProgress;
    UILabel mProgresslbl;
    public void Open (bool loadingObj = true, float delay = 0f) {
        // A second Open while the overlay exists does nothing, even with different arguments.
        if (loadObj != null) {
            return;
        }

        loadObj = Object.Instantiate (Resources.Load ("LoadProgress")) as GameObject;
        loadObj.transform.parent = Parent;
        loadObj.transform.localPosition = Vector3.zero;
        loadObj.transform.localRotation = Quaternion.Euler (Vector3.zero);
        loadObj.transform.localScale = Vector3.one;
        loadObj.transform.FindChild ("bg").gameObject.SetActive (loadingObj);

        if (delay > 0) {
            // The InvokeManager sits on the overlay itself, so destroying the overlay through
            // Close also drops the pending self-destroy. The callback nulls loadObj so a later
            // Open can run.
            InvokeManager im = InvokeManager.Get (loadObj);
            im.InvokeAction (() => {
                if (loadObj != null) {
                    GameObject.Destroy (loadObj);
                    loadObj = null;
                }
            }, delay);
        }
        // Each child is optional; a missing one leaves its cached reference as it was.
        Transform meg = loadObj.transform.FindChild ("message");
        if (meg != null) {
            labMsg = meg.GetComponent<UILabel> ();
        }
        Transform ver = loadObj.transform.FindChild ("version");
        if (ver) {
            UILabel lbl = ver.GetComponent<UILabel> ();
            lbl.text = "游戏版本: 1.1.0";
        }

        Transform tarPro = loadObj.transform.FindChild ("progressbar");
        if (tarPro) {
            mProgress = tarPro.GetComponent<UITexture> ();
        }

        Transform tarProgressMsg = loadObj.transform.FindChild ("progressbar/msg");
        if (tarProgressMsg) {
            mProgressMsg = tarProgressMsg.GetComponent<UILabel> ();
        }

        Transform tarProgresslbl = loadObj.transform.FindChild ("progressbar/progress");
        if (tarProgresslbl) {
            mProgresslbl = tarProgresslbl.GetComponent<UILabel> ();
        }
    }

    public void ChangeShaiziState (bool show) {
        if (loadObj != null) {
            Transform shaizi = loadObj.transform.FindChild ("load_shaizi");
            if (shaizi != null) {
                shaizi.gameObject.SetActive (show);
            }
        }
    }

    public void ShowMessage (string msg) {
        if (labMsg != null) {
            if (!labMsg.gameObject.activeSelf) {
                labMsg.gameObject.SetActive (true);
            }

            labMsg.text = msg;
        }
        // The message and the progress bar share the overlay, so showing a message hides the bar
        // and ShowProgress does the reverse.
        if (mProgress && mProgress.gameObject.activeSelf) {
            mProgress.gameObject.SetActive (false);
        }
    }
    public void ShowProgress (float progress) {
        ShowProgress (string.Empty, progress);
    }

    public void ShowProgress (string msg, float progress) {
        if (labMsg != null && labMsg.gameObject.activeSelf) {
            labMsg.gameObject.SetActive (false);
        }
        if (mProgress) {
            if (!mProgress.gameObject.activeSelf) {
                mProgress.gameObject.SetActive (true);
            }
            mProgress.fillAmount = progress;
        }
        // An empty msg, as passed by the one-argument overload, leaves the bar's text as it was.
        if (mProgressMsg && !string.IsNullOrEmpty (msg)) {
            if (!mProgressMsg.gameObject.activeSelf) {
                mProgressMsg.gameObject.SetActive (true);
            }
            mProgressMsg.text = msg;
        }
        if (mProgresslbl) {
            // Seven digits, as Unity's runtime prints a float: 0.15 shows as 15%.
            mProgresslbl.text = (Util.Float (progress) * 100).ToString ("G7") + "%";
        }
    }

    /// <summary>
    /// Nulls loadObj even if the overlay was already destroyed elsewhere, so the next Open is not
    /// blocked.
    /// </summary>
    public void Close () {
        if (loadObj != null) {
            Object.Destroy (loadObj);
        }
        loadObj = null;
    }
}
