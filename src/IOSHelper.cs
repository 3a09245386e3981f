/*
 * Wraps native functions linked into the iOS build behind one lazily created shared instance. Each
 * public method forwards to a single extern call and passes on only some of its arguments.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class IOSHelper {
    private static IOSHelper _instance = null;
    public static IOSHelper Instance {
        get {
            if (_instance == null) {
                _instance = new IOSHelper ();
            }
            return _instance;
        }
    }

    /// <summary>
    /// An "__Internal" import binds to a symbol compiled into the app's own native code, as in an
    /// iOS player build.
    /// </summary>
    [DllImport ("__Internal")]
    private static extern void callWeiXinLogin ();

    [DllImport ("__Internal")]
    private static extern void callWeiXinShare (int _type, string url, string title, string message, string imagePath, string extInfo);

    [DllImport ("__Internal")]
    private static extern void callWeiXinPay (string payOrder);

    [DllImport ("__Internal")]
    private static extern void callCopyStr (string msg);

    [DllImport ("__Internal")]
    private static extern string callGetSchemeInfo ();
    #region Public API

    /// <summary>
    /// loginType and extInfo are not passed on, so every call starts the same native login.
    /// </summary>
    public void thirdPartyLogin (int loginType, string extInfo) {
        callWeiXinLogin ();
        
    }

    /// <summary>
    /// sharetype is not passed on; type and the remaining arguments go to the native share in this
    /// order.
    /// </summary>
    public void thirdPartyShare (int sharetype, int type, string url, string title, string message, string imagePath, string extInfo) {
        {
            callWeiXinShare (type, url, title, message, imagePath, extInfo);
        }
    }


    public void thirdpartyPay () {}


    public void doCopyStr (string msg) {
        callCopyStr (msg);
    }

    public string doGetSchemeInfo () {
       
           return callGetSchemeInfo ();
       
    }

    #endregion
}
