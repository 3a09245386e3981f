/*
 * Shows one modal alert at a time from a prefab named Alert under the GUI camera, with either one
 * OK button or Yes and No buttons, and queues further requests. Every Show overload goes through
 * ShowUI, which records an AlertData in dataList and asks Creat to build it. Creat refuses while a
 * window is open, so the request waits in the list. A click runs the stored Lua function or C#
 * Action, then RemoveAlert destroys the window and builds the oldest waiting request.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;
using LuaInterface;

public class Alert{
	private static Alert _instance = null;
	public static Alert Instance
	{
		get {
						if (_instance == null) {
			
								_instance = new Alert ();
			
						}
			
						return _instance;
				}
	}
	
	private Transform parent;
	/// <summary>
	/// Searches for the object tagged GuiCamera only while no transform is cached; if none is found
	/// it returns null, and the next access searches again.
	/// </summary>
	private Transform Parent {
				get {
			if(parent == null) 
			{
				GameObject camera = GameObject.FindWithTag("GuiCamera");
				if(camera != null)
				{
					parent = camera.transform;
				}
			}
						return this.parent;
				}
	}
	
	private GameObject _alert;
	private List<AlertData> dataList = new List<AlertData>();

	public GameObject Show (String message, int type = 0, LuaFunction btnYesCallback = null, LuaFunction btnNoCallback = null)
	{
		// Only 0 gives an OK alert; any other value, such as 1 or -1, gives a Yes/No alert.
		AlertType alertType = type == 0 ? AlertType.OK : AlertType.YesNo;
		return ShowUI(message, null, alertType, btnYesCallback, btnNoCallback);
	}

	//默认为 delegate type
	public GameObject Show (String msg, AlertType _type = AlertType.OK, Action yesAction = null, Action noAction = null)
	{
		return ShowUI(msg, null, _type, yesAction, noAction);
	}

	public GameObject Show (String message, string title, int type = 0, LuaFunction btnYesCallback = null, LuaFunction btnNoCallback = null)
	{
		AlertType alertType = type == 0 ? AlertType.OK : AlertType.YesNo;
		return ShowUI(message, title, alertType, btnYesCallback, btnNoCallback);
	}
	
	//默认为 delegate type
	public GameObject Show (String message, string title, AlertType _type = AlertType.OK, Action yesAction = null, Action noAction = null)
	{
		return ShowUI(message, title, _type, yesAction, noAction);
	}

	private GameObject ShowUI(String message, string title = null, AlertType type=AlertType.OK,LuaFunction btnYesCallback=null,LuaFunction btnNoCallback=null){
		// A null or empty message builds nothing and queues nothing, and the caller gets null.
		if(string.IsNullOrEmpty(message))
			return null;
		
		AlertData data = new AlertData();
		data.title = title;
		data.message = message;
		data.type = type;
		data.onYesBtnMethod = btnYesCallback;
		data.onNoBtnMethod = btnNoCallback;
		// Queued before Creat so that, when another alert is open, the request stays in dataList
		// and Show returns null.
		dataList.Add(data);
		return Creat (data);
		
	}
	private GameObject ShowUI(String message, string title = null, AlertType type=AlertType.OK,Action yesAction=null,Action noAction=null){
		if(string.IsNullOrEmpty(message))
			return null;
		
		AlertData data = new AlertData();
		data.title = title;
		data.message = message;
		data.type = type;
		data.onYesAction = yesAction;
		data.onNoAction = noAction;
		dataList.Add(data);
		return Creat (data);
		
	}
	
	private GameObject Creat(AlertData data){
		// Only one alert window exists at a time; the caller's data stays queued until RemoveAlert
		// picks it up.
		if(_alert != null)
			return null;


        LoadProgress.Instance.ChangeShaiziState(false);
		// The callbacks are copied into fields because the click handlers receive only the clicked
		// button object.
		onBtnYesCallback=data.onYesBtnMethod;
		onBtnNoCallback=data.onNoBtnMethod;
		OnYesActionMethod = data.onYesAction;
		OnNoActionMethod = data.onNoAction;
		_alert = UnityEngine.Resources.Load("Alert") as GameObject;
		_alert = (GameObject)UnityEngine.Object.Instantiate(_alert);
		_alert.transform.parent = Parent;
		_alert.transform.localPosition = Vector3.zero;
		_alert.transform.localRotation = Quaternion.Euler(Vector3.zero);
		_alert.transform.localScale = Vector3.one;
		
		Transform bg = _alert.transform.FindChild("bg");
		UILabel mes = bg.FindChild("message").GetComponent<UILabel>();
		mes.text = data.message;
		GameObject okBtn = bg.FindChild("btnOk").gameObject;
		GameObject yesBtn = bg.FindChild("btnYes").gameObject;
		GameObject noBtn = bg.FindChild("btnNo").gameObject;
		
		// OK shows btnOk alone, while YesNo shows btnYes and btnNo.
		okBtn.SetActive (data.type == AlertType.OK);
		yesBtn.SetActive (data.type == AlertType.YesNo);
		noBtn.SetActive (data.type == AlertType.YesNo);
		
		UIEventListener.Get (okBtn).onClick += OnBtnOkClick;
		UIEventListener.Get (yesBtn).onClick += OnBtnYesClick;
		UIEventListener.Get (noBtn).onClick += OnBtnNoClick;

		// Drops this request from the queue by reference; when called from RemoveAlert, this
		// removes the head entry that was just shown.
		if(dataList.Count>0){
			AlertData[] arr = dataList.ToArray();
			for(int i=0;i<arr.Length;i++){
				if(arr[i] == data){
					dataList.Remove(arr[i]);
					break;
				}
			}
		}

		return _alert;
	}

	/// <summary>
	/// OK reuses the yes callbacks: the Lua function runs before the Action, each is cleared after
	/// its call, and then the window closes.
	/// </summary>
	void OnBtnOkClick(GameObject target){
		UIEventListener.Get (target).onClick -= OnBtnOkClick;
		if((LuaBaseRef)onBtnYesCallback != null)
		{
			onBtnYesCallback.Call();
			onBtnYesCallback = null;
		}
		if(OnYesActionMethod!=null){
			OnYesActionMethod();
			OnYesActionMethod = null;
		}
		RemoveAlert ();
	}
	
	void OnBtnYesClick(GameObject target){
		UIEventListener.Get (target).onClick -= OnBtnYesClick;
		if((LuaBaseRef)onBtnYesCallback != null)
		{
			onBtnYesCallback.Call();
			onBtnYesCallback = null;
		}
		if(OnYesActionMethod!=null){
			OnYesActionMethod();
			OnYesActionMethod = null;
		}
		RemoveAlert ();
	}
	
	void OnBtnNoClick(GameObject target){
		UIEventListener.Get (target).onClick -= OnBtnNoClick;
		if((LuaBaseRef)onBtnNoCallback != null)
		{
			onBtnNoCallback.Call();
			onBtnNoCallback = null;
		}
		if(OnNoActionMethod!=null){
			OnNoActionMethod();
			OnNoActionMethod = null;
		}
		RemoveAlert ();
	}

	private LuaFunction onBtnYesCallback;
	private LuaFunction onBtnNoCallback;
	private Action OnYesActionMethod;
	private Action OnNoActionMethod;

	/// <summary>
	/// Clears all callbacks before Destroy so none of them can fire for the next alert. Example:
	/// Show A, then Show B while A is open; B waits, and closing A here builds B, and Creat removes
	/// B from dataList.
	/// </summary>
	private void RemoveAlert(){
		if(_alert==null)
			return;

		onBtnYesCallback=null;
		onBtnNoCallback=null;
		OnYesActionMethod = null;
		OnNoActionMethod = null;

		UnityEngine.Object.Destroy (_alert);
		_alert = null;
        LoadProgress.Instance.ChangeShaiziState(true);
		if(dataList.Count>0){
			AlertData data = dataList[0];
			Creat(data);
		}
	}
}

/// <summary>
/// Holds one request. The Lua callbacks and the Action callbacks are set by different ShowUI
/// overloads, so one of the two pairs stays null.
/// </summary>
public class AlertData{
	public AlertType type;
	public LuaFunction onYesBtnMethod;
	public LuaFunction onNoBtnMethod;
	public System.Action onYesAction;
	public System.Action onNoAction;
	public string title = string.Empty;
	public string message = string.Empty;
}
