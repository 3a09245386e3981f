/*
 * Keeps an ordered column of drag-drop tiles, lays them out vertically and gives each a descending
 * draw depth. The height and count limits are static, so every container shares them. Add, Remove
 * and Clear change the list, and RefreshView then positions the tiles by list order. SetValue
 * fills the tiles in the same order.
 */
using UnityEngine;
using System.Collections.Generic;
using HZMahJong.Game;

namespace SelneZa.HuaPai
{
public class HuaPaiContainer : MonoBehaviour
{
    /// <summary>
    /// These limits are static, so changing one affects every container.
    /// </summary>
    public static int minCount = 5;
    public static int maxCount = 8;
    public static float height = 333f;
    public static float baseHeight = 120f;
    MahJongHandler _handler;
    public MahJongHandler handler
    {
        get {
            if(!_handler)_handler = transform.parent.GetComponent<MahJongHandler>();
            return _handler;
        }
    }
    public byte index;
    int mDepth;

	private List<HuaPaiDragDropItem> mList = new List<HuaPaiDragDropItem>();

    /// <summary>
    /// Add does not check this flag, so the list can grow past maxCount.
    /// </summary>
    public bool isfull { get { return mList.Count >= maxCount; } }

	void Awake () {
         // Adding one keeps the tiles drawn above the container's own sprite.
         mDepth = GetComponent<UISprite>().depth + 1;
    }

	public void SetValue(List<MJValue> values)
    {
        gameObject.SetActive(true);
        // values is indexed by tile position, so a shorter list throws
        // ArgumentOutOfRangeException.
        for (int i = 0; i < mList.Count; i++)
        {
            mList[i].SetValue(values[i]);
        }
    }
	
	public void Hide()
	{		
		gameObject.SetActive(false);
	}
	 public void SetBoxEnable(bool isEnable)
    {
    }

	public void Remove(HuaPaiDragDropItem item)
	{
		mList.Remove(item);
	}
	public void Add(HuaPaiDragDropItem item)
	{
		mList.Add(item);
	}
	
	/// <summary>
	/// The item is appended at the end; surface does not change where it goes.
	/// </summary>
	public void Add(HuaPaiDragDropItem item,HuaPaiDragDropItem surface)
	{

		Add(item);
	}
	public byte GetItemIndex(HuaPaiDragDropItem surface)
	{
		// An absent item gives -1, which the unchecked cast turns into 255.
		return (byte)mList.LastIndexOf(surface);
	}
	public void Clear()
	{
        mList.Clear();
	}
	public void RefreshView(bool isMingPai)
    {
        float totalHeight = 0f;
        float startHeight = 0f;
        if (isMingPai)
        {
            totalHeight = height / 2;
            startHeight = baseHeight / 2;
        }
        else
        {
            totalHeight = height;
            startHeight = baseHeight;
        }
        // Example: 3 tiles, not ming clamp to 5, so space = (333-120)/4 = 53.25 and y = 120,
        // 173.25, 226.5; 10 tiles clamp to 8, giving a space of about 30.43.
        int count = Mathf.Clamp(mList.Count, minCount, maxCount);
        float space = (totalHeight - startHeight) / (count - 1);
        // With mDepth 5 and 3 tiles, depths are 11, 9 and 7, so earlier tiles draw on top.
        int depth = mDepth + 2 * mList.Count;
        for (int i = 0; i < mList.Count; i++)
        {
            mList[i].UpdateDepth(depth);
            mList[i].transform.localPosition = new Vector3(0f, startHeight + i * space, 0f);
            depth -= 2;
        }
    }
	public List<HuaPaiDragDropItem> GetContainerChilds()
	{
		// This is the live list, so caller edits change the container directly.
		return mList;
	}
	
	public List<byte> GetContainerValues()
	{
		List<byte> values = new List<byte> ();
		for (int i = 0; i < mList.Count; i++) {
			values.Add(mList[i].data.value);		
		}	
		return values;
	}
}
}
