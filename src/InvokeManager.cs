/*
 * Delays calls to Lua functions and C# actions on one GameObject by pairing Unity's Invoke with a
 * list of pending entries sorted by due time. Each InvokeMethod or InvokeMethodOverride call adds
 * an entry and schedules one ExcuteInvoke. That call pops the earliest entry and runs it unless a
 * cancel has nulled its function. One repeating Lua function and one pending Action each use a
 * separate single slot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// 关于延时调用
/// </summary>
public class InvokeManager : MonoBehaviour {
    /// <summary>
    /// Only ExcuteInvokeRepeating reads this; while it is true, the repeat keeps firing but skips
    /// the call.
    /// </summary>
    public bool isPause = false;
    private List<InvokeFunMethod> invokeMethodList = new List<InvokeFunMethod> ();

    LuaFunction luaFunc;
    Action invokeAction;

    public static InvokeManager Get (GameObject go) {
        InvokeManager im = go.GetComponent<InvokeManager> ();
        if (!im) {
            im = go.AddComponent<InvokeManager> ();
        }
        return im;
    }


    public void InvokeMethod (LuaFunction func, float timer) {
        InvokeFunMethod funMethod = null;
        // A function that is already pending is not scheduled again, so the first requested time
        // stands.
        if (!CheckIsMethodInList (func, ref funMethod)) {
            InvokeFunMethod ifm = new InvokeFunMethod (func, Time.time + timer);
            invokeMethodList.Add (ifm);
            // Sorting keeps the earliest due entry at index 0. With Time.time 10, a call with
            // timer 2 and then one with timer 1 gives [11, 12], and the first Invoke to fire,
            // after 1 second, pops the 11 entry.
            invokeMethodList.Sort ((x, y) => {
                if (x.invokeTimer < y.invokeTimer) {
                    return -1;
                } else if (x.invokeTimer == y.invokeTimer) {
                    return 0;
                } else {
                    return 1;
                }
            });
            Invoke ("ExcuteInvoke", timer);
        }
    }

    /// <summary>
    /// 相同方法重复调用时以最后一次为准
    /// </summary>
    public void InvokeMethodOverride (LuaFunction func, float timer) {
        InvokeFunMethod funMethod = null;
        if (CheckIsMethodInList (func, ref funMethod)) {
            // As in CancelInvokeMethod: the old entry stays for its own timer to pop.
            funMethod.funMethod = null;
        }

        InvokeFunMethod ifm = new InvokeFunMethod (func, Time.time + timer);
        invokeMethodList.Add (ifm);

        invokeMethodList.Sort ((x, y) => {
            if (x.invokeTimer < y.invokeTimer) {
                return -1;
            } else if (x.invokeTimer == y.invokeTimer) {
                return 0;
            } else {
                return 1;
            }
        });
        Invoke ("ExcuteInvoke", timer);
    }


    /// <summary>
    /// Pops one entry per firing whatever its due time, so the pops stay matched to the scheduled
    /// Invoke calls; a cancelled entry is popped without being called.
    /// </summary>
    void ExcuteInvoke () {
        if (invokeMethodList.Count > 0) {
            InvokeFunMethod ifm = invokeMethodList [0];
            invokeMethodList.RemoveAt (0);
            if (ifm != null && ifm.funMethod != null) {
                ifm.funMethod.Call ();
            }
        }
    }


    public void CancelInvokeMethod (LuaFunction func) {
        InvokeFunMethod funMethod = null;
        if (CheckIsMethodInList (func, ref funMethod)) {
            funMethod.funMethod = null;
        }
    }

    /// <summary>
    /// Clears every entry and stops all pending ExcuteInvoke calls at once, because CancelInvoke by
    /// name cancels them all.
    /// </summary>
    public void CancelInvokeMethod () {
        invokeMethodList.Clear ();
        if (IsInvoking ("ExcuteInvoke")) {
            CancelInvoke ("ExcuteInvoke");
        }
    }

    /// <summary>
    /// Finds the first entry whose function compares equal to func; cancelled entries hold null and
    /// so never match a non-null func.
    /// </summary>
    bool CheckIsMethodInList (LuaFunction func, ref InvokeFunMethod funMethod) {
        bool isIn = false;
        funMethod = null;
        foreach (InvokeFunMethod ifm in invokeMethodList) {
            if (ifm.funMethod == func) {
                isIn = true;
                funMethod = ifm;
                break;
            }
        }
        return isIn;
    }

    public void InvokeRepeatingMethod (LuaFunction func, float timer, float repeatRate) {
        // Only one repeating function runs at a time; a request made while one repeats is ignored
        // rather than replacing it.
        if (!IsInvoking ("ExcuteInvokeRepeating")) {
            luaFunc = func;
            InvokeRepeating ("ExcuteInvokeRepeating", timer, repeatRate);
        }
    }

    void ExcuteInvokeRepeating () {
        if (isPause) {
            return;
        } else {
            luaFunc.Call ();
        }
    }


    public void CancelInvokeRepeatingMethod () {
        if (IsInvoking ("ExcuteInvokeRepeating")) {
            CancelInvoke ("ExcuteInvokeRepeating");
        }
    }

    public void InvokeAction (Action action, float timer) {
        // Single action slot: while an action waits, later ones are dropped, and ActionInvoke
        // empties the slot after running it.
        if (invokeAction != null) {
            return;
        }

        invokeAction = action;
        Invoke ("ActionInvoke", timer);
    }
    void ActionInvoke () {
        if (invokeAction != null) {
            invokeAction ();
            invokeAction = null;
        }
    }
}

public class InvokeFunMethod {
    public LuaFunction funMethod;
    public float invokeTimer = 0;

    public InvokeFunMethod (LuaFunction _fun, float _timer) {
        funMethod = _fun;
        invokeTimer = _timer;
    }
}
