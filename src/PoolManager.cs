/*
 * Pools copies of one prefab and reuses inactive copies instead of instantiating new ones. A
 * lazily created singleton loads the prefab from Resources, preloads count copies one per frame
 * after Start, hands out inactive copies through Get and takes copies back through Hide.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class PoolManager : MonoBehaviour
{
	private static PoolManager _instance;

	public GameObject prefab;
	/// <summary>
	/// Zero by default, so a singleton made by the getter preloads nothing unless count is set
	/// before its Start runs.
	/// </summary>
	public int count = 0;

	List<GameObject> mList = new List<GameObject> ();
	public static PoolManager instance {
		get {
			if (_instance == null) {
				GameObject go = new GameObject ("PoolManager");
				_instance = go.AddComponent<PoolManager> ();
				_instance.prefab = (GameObject)Resources.Load ("huapai");
			}
			return _instance;
		}
	}

	void Start ()
	{
		StartCoroutine (OnInit ());
	}

	//逐帧预先载入该池
	IEnumerator OnInit ()
	{  
		for (var i = 0; i < count; i++) {
			GameObject go = Instantiate (prefab) as GameObject;
			mList.Add (go);
			yield return new WaitForEndOfFrame ();
		};
	}

	//获取GameObject
	public GameObject Get ()
	{
		// Get does not activate the copy it returns, so the caller must activate it or the next
		// Get returns the same object.
		for (var i = 0 ; i < mList.Count; i++) {
			if (!mList [i].activeSelf) {
				return mList [i];
			}
		}
		GameObject instantiateItem = Instantiate (prefab)as GameObject;
		mList.Add (instantiateItem);
		return instantiateItem;
	}  

	//隐藏GameObject
	public void Hide (GameObject go)
	{
		go.SetActive (false);
		// Objects that did not come from this pool are adopted into it here.
		if (!mList.Contains (go)) {
			mList.Add (go);
		}
	}
}
