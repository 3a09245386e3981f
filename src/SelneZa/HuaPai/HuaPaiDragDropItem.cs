/*
 * A draggable mahjong tile built on the NGUI UIDragDropItem. It moves between HuaPaiContainer rows
 * or is played when dropped elsewhere. Dropping it on another, non-full container, or on a tile in
 * one, moves it there: both containers are told through their handler, the target's values are
 * re-sorted with SortHands and written back to its tiles in order, and the selection flag is
 * restored. A drop on anything else reports the position and sends the tile's value to the Lua
 * GameManager.PutCard. A drop on its own or a full container returns the tile to where the drag
 * began.
 */
using HZMahJong.Game;
using System.Collections.Generic;
using UnityEngine;
namespace SelneZa.HuaPai
{
    public class HuaPaiDragDropItem : UIDragDropItem
    {
        [HideInInspector]
        public HuaPaiContainer container;

        UIWidget mWidget;
        UISprite mValue;
        UISprite mFlag;

        /// <summary>
        /// Position captured in Awake; OptStatus(false) puts the tile back here.
        /// </summary>
        Vector3 mStartPos;
        /// <summary>
        /// Value-sprite depth saved at drag start, so ReSet can undo the raise to depth 35.
        /// </summary>
        int mDepth;
        /// <summary>
        /// Original value-sprite depth, used by OptStatus(false) to restore the resting layering.
        /// </summary>
        int mValDepth;
        Vector3 mPos;//鼠标开始移动时牌的位置
        Vector3 mDropEndPos;//鼠标拖动结束时的位置

        byte _val;
        MJValue _data;//牌的属性

        SortHands sorthands = new SortHands();

        /// <summary>
        /// Awake
        /// </summary>
        void Awake()
        {
            mWidget = transform.GetComponent<UIWidget>();
            mValue = transform.Find("value").GetComponent<UISprite>();
            mFlag = transform.Find("flag").GetComponent<UISprite>();
            mDepth = mValue.depth;
            if (mValSprite)
            {
                mValDepth = mValSprite.depth;
            }
            mStartPos = transform.localPosition;
        }
        /// <summary>
        /// 牌的值
        /// </summary>
        public byte value
        {
            get
            {
                return _val;
            }
            set
            {
                _val = value;
                if (mValSprite != null && _val != 0)
                {
                    // The sprite is named by the decimal value, e.g. 17 selects sprite "17". A
                    // value of 0 leaves the previous sprite showing.
                    mValSprite.spriteName = _val.ToString();
                }
            }
        }
        /// <summary>
        /// 牌的数据
        /// </summary>
        public MJValue data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                if (mValSprite != null && _data.value != 0)
                {
                    mValSprite.spriteName = _data.value.ToString();
                }
            }
        }
        /// <summary>
        /// 牌的value
        /// </summary>
        UISprite mValSprite
        {
            get
            {
                // Lets the value and data setters work before Awake has cached the sprite.
                if (mValue == null)
                {
                    Transform trans = transform.Find("value");
                    if (trans)
                    {
                        mValue = trans.GetComponent<UISprite>();
                    }
                }
                return mValue;
            }
        }

        /// <summary>
        /// 拖动开始
        /// </summary>
        protected override void OnDragDropStart()
        {
            //这是拖动的牌
            base.OnDragDropStart();
            // Semi-transparent and raised to depth 35 while dragging so it draws above the other
            // tiles. The depth and position are saved first for ReSet and for snapping back.
            mValue.alpha = .6f;
            mDepth = mValue.depth;
            mPos = mTrans.localPosition;
            UpdateDepth(35);
        }
        /// <summary>
        /// 拖动结束
        /// </summary>
        protected override void OnDragDropEnd()
        {
            //拖动结束
            base.OnDragDropEnd();
        }
        /// <summary>
        /// 拖动释放
        /// </summary>
        /// <param name="surface"></param>
        protected override void OnDragDropRelease(GameObject surface)
        {
            // Restores alpha and depth before any branch, so every outcome leaves the tile at its
            // normal look.
            ReSet();
            if (mCollider)
            {
                mCollider.enabled = true;//碰撞体可用
            }

            if (surface && surface.CompareTag("Container"))//如果是容器
            {
                HuaPaiContainer target = surface.GetComponent<HuaPaiContainer>();
                // Only a different container with room accepts the tile; otherwise control falls
                // to the end of the method and the tile snaps back to mPos.
                if (target && target != container && !target.isfull)//目标容器的牌没有显示完
                {//如果当前容器和目标容器不同和目标容器的牌显示的不完全在的情况下设置牌的位置
                    byte val = data.value;//牌的值
                    //设置牌位置的时候缓存牌的是否选中状态
                    bool isSelected = false;
                    //判断当前容器是不是牌池容器牌池容器为8
                    if (container.index == MahJongHandler.PoolIndex)
                    {
                        //从牌池中删除这张牌并刷新牌池
                        container.handler.Pool8ToPool(base.gameObject);
                    }
                    //判断目标容器是不是牌池容器牌池容器为8
                    if (target.index == MahJongHandler.PoolIndex)
                    {
                        //把当前拖动的牌放到牌池容器中并刷新牌池
                        target.handler.PoolToPool8(base.gameObject);
                    }
                    //如果当前拖动的牌是被选中状态就缓存当前选中的状态
                    if (base.gameObject.transform.FindChild("flag").gameObject.activeSelf == true)
                    {
                        isSelected = true;
                    }
                    //移除当前拖动的牌
                    container.Remove(this);
                    //获得当前容器子节点具有HuaPaiDragDropItem脚本的集合
                    List<HuaPaiDragDropItem> clist = container.GetContainerChilds();
                    List<MJValue> childValues = new List<MJValue>();
                    for (int i = 0; i < clist.Count; i++)
                    {
                        childValues.Add(clist[i].data);
                    }
                    //在C#中更新父节点牌的排序
                    container.handler.UpdataHandContainers(container.index, val, true);

                    container.RefreshView(false);//刷新容器
                    target.Add(this);//在目标容器中添加拖动的牌
                    data.position = target.index;//当前拖动的牌的位置就是目标容器的角标
                    // Reparents the tile so that GetContainerChilds and GetContainerValues on the
                    // target include it.
                    SetContainer(target);//把拖动的牌的容器隶属给目标容器
                    //获得目标容器子节点具有HuaPaiDragDropItem组件的的集合
                    clist = target.GetContainerChilds();
                    //list用来存放在当前容器中所有牌的value用于排序使用
                    childValues = new List<MJValue>();
                    //在C#中对容器中所有牌的value排序
                    List<byte> targetValues = target.GetContainerValues();
                    // Sorted values are written back by index, which needs GetContainerChilds to
                    // return at least as many tiles as there are values. Each tile's data is
                    // replaced with a new MJValue carrying the target index as its position.
                    List<byte> sortV = sorthands.SortHandPais(targetValues);
                    //遍历排序后的集合把排序后的value赋给子节点得到新的子节点的value并且添加到新的集合中
                    for (int i = 0; i < sortV.Count; i++)
                    {
                        clist[i].data = new MJValue(sortV[i], target.index);
                        childValues.Add(clist[i].data);
                    }
                    //C#中更新容器牌的在容器中的位置
                    target.handler.UpdataHandContainers(target.index, val, false);

                    target.RefreshView(false);//目标容器从新设置牌的位置
                    //如果当前拖动的牌是被选中状态
                    if (isSelected == true)
                    {
                        //把放入目标容器的牌变为非选中状态
                        isSelected = false;
                        //把当前容器的牌的所有的选中状态都变为false没有选中状态
                        for (int i = 0; i < clist.Count; i++)
                        {
                            clist[i].gameObject.transform.FindChild("flag").gameObject.SetActive(false);
                        }
                        //遍历当前容器子节点并且判断牌的值是不是当前选中的值如果是就设置选中状态
                        for (int i = 0; i < clist.Count; i++)
                        {
                            if (container.handler.GetCurrentPickValue() != 0 && clist[i].data.value == container.handler.GetCurrentPickValue())
                            {//保存位置的是之前选中的牌
                                clist[i].gameObject.transform.FindChild("flag").gameObject.SetActive(true);
                                break;
                            }
                        }
                    }
                    else
                    {
                        //遍历当前容器的选中标识如果为选中状态就保存选中状态
                        for (int i = 0; i < clist.Count; i++)
                        {
                            if (clist[i].gameObject.transform.FindChild("flag").gameObject.activeSelf == true)
                            {
                                isSelected = true;
                            }
                            clist[i].gameObject.transform.FindChild("flag").gameObject.SetActive(false);
                        }
                        //判断当前选中状态如果保存有选中状态在从新返回的容器中找到该牌做选中操作
                        for (int i = 0; i < clist.Count; i++)
                        {
                            if (container.handler.GetCurrentPickValue() != 0 && clist[i].data.value == container.handler.GetCurrentPickValue() && isSelected)
                            {//保存位置的是之前选中的牌
                                clist[i].gameObject.transform.FindChild("flag").gameObject.SetActive(true);
                                break;
                            }
                        }
                    }
                    // Returning skips the final reset to mPos, so the tile stays where RefreshView
                    // placed it.
                    return;
                }
            }
            else if (surface && surface.CompareTag("Item"))//如果是另一个item
            {
                byte val = data.value;
                HuaPaiDragDropItem _item = surface.GetComponent<HuaPaiDragDropItem>();
                // Same move as the container drop, but the target is the container of the tile
                // under the cursor.
                if (_item && _item.container != container && !_item.container.isfull)
                {
                    //设置当前拖动牌的选中状态
                    bool isSelected = false;
                    //判断当前容器是不是牌池容器如果是就从牌池中删除这张牌并刷新牌池
                    if (container.index == MahJongHandler.PoolIndex)
                    {
                        container.handler.Pool8ToPool(base.gameObject);
                    }
                    //判断另一个容器是不是牌池容器如何是就把拖动的牌放入到牌池容器中并刷新牌池
                    if (_item.container.index == MahJongHandler.PoolIndex)
                    {
                        _item.container.handler.PoolToPool8(base.gameObject);
                    }
                    //判断当前拖动的牌的选中状态
                    if (base.gameObject.transform.FindChild("flag").gameObject.activeSelf == true)
                    {
                        isSelected = true;
                    }
                    //移除当前容器的牌
                    container.Remove(this);
                    //获得当前容器的子节点
                    List<HuaPaiDragDropItem> clist = container.GetContainerChilds();
                    List<MJValue> childValues = new List<MJValue>();
                    //遍历当前容器子节点
                    for (int i = 0; i < clist.Count; i++)
                    {
                        childValues.Add(clist[i].data);
                    }
                    //c#中更新当前容器牌的排序
                    container.handler.UpdataHandContainers(container.index, val, true);

                    container.RefreshView(false);//刷新容器设置牌的位置
                    //把当前拖动的牌放到另一个容器中
                    _item.container.Add(this);
                    data.position = _item.container.index;//位置
                    //当前容器设置新容器
                    SetContainer(_item.container);
                    //另一个容器中的子节点
                    clist = _item.container.GetContainerChilds();
                    childValues = new List<MJValue>();
                    //C#排序数据
                    List<byte> targetValues = _item.container.GetContainerValues();
                    List<byte> sortV = sorthands.SortHandPais(targetValues);
                    //循环子节点
                    for (int i = 0; i < sortV.Count; i++)
                    {
                        clist[i].data = new MJValue(sortV[i], _item.container.index);
                        childValues.Add(clist[i].data);
                    }
                    //更新容器中的牌的排序
                    _item.container.handler.UpdataHandContainers(_item.container.index, val, false);

                    _item.container.RefreshView(false);//设置容器中牌的位置
                    //判断放入目标容器的牌是不是之前操作的选中的牌
                    if (isSelected == true)
                    {
                        isSelected = false;
                        //遍历目标容器的子节点把所有牌的选中状态设为no
                        for (int i = 0; i < clist.Count; i++)
                        {
                            clist[i].gameObject.transform.FindChild("flag").gameObject.SetActive(false);
                        }

                        //遍历子节点判断是不是之前选中的牌如果是就设置选中状态
                        for (int i = 0; i < clist.Count; i++)
                        {
                            // Unlike the container branch, the moved tile's own value picks which
                            // tile gets the flag, and the pick value is not checked.
                            if (clist[i].data.value == val)
                            {
                                clist[i].gameObject.transform.FindChild("flag").gameObject.SetActive(true);
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < clist.Count; i++)
                        {
                            if (clist[i].gameObject.transform.FindChild("flag").gameObject.activeSelf == true)
                            {
                                isSelected = true;
                            }
                            clist[i].gameObject.transform.FindChild("flag").gameObject.SetActive(false);
                        }


                        for (int i = 0; i < clist.Count; i++)
                        {
                            if (container.handler.GetCurrentPickValue() != 0 && clist[i].data.value == container.handler.GetCurrentPickValue() && isSelected)
                            {
                                clist[i].gameObject.transform.FindChild("flag").gameObject.SetActive(true);
                                break;
                            }
                        }
                    }
                    return;
                }
            }
            else
            {
                // Holds the position index, not the tile value, and is sent to GetCurrentOutPaiPos
                // once the tile is played.
                byte val = data.position;
                // The world position of the drop is reported before the tile is played or moved
                // back.
                container.handler.GetDropEndPos(mTrans.position);
                PutCard(this);
                OptStatus(false);
                // Overrides the mStartPos placement made by OptStatus(false), so the tile returns
                // to where the drag began before the container lays out its tiles.
                mTrans.localPosition = mPos;
                container.RefreshView(false);
                container.handler.GetCurrentOutPaiPos(val);
            }
            mTrans.localPosition = mPos;//设置当前拖动的牌的位置
        }

        public void Hide()
        {
            // Sets the value to 0 so the value setter skips it, and the sprite keeps its last name
            // until a new value is assigned.
            data.value = 0;
            gameObject.SetActive(false);
        }
        public void SetValue(MJValue valueObj)
        {
            data = valueObj;
            if (!base.gameObject.activeSelf)
            {
                base.gameObject.SetActive(true);
            }
        }


        /// <summary>
        /// 更新牌的深度
        /// </summary>
        public void UpdateDepth(int depth)
        {
            mWidget.depth = depth;
            mValue.depth = depth;
            // The flag draws one layer above the tile's value, e.g. depth 35 puts the flag at 36.
            mFlag.depth = depth + 1;
        }

        public void ReSet()
        {
            mValue.alpha = 1f;
            UpdateDepth(mDepth);
        }

        /// <summary>
        /// 设置牌的父容器
        /// </summary>
        /// <param name="container"></param>
        public void SetContainer(HuaPaiContainer container)
        {
            this.container = container;
            // Moves the transform under the container so its layout and child lists include this
            // tile.
            transform.parent = container.transform;
        }

        /// <summary>
        /// 单牌操作
        /// </summary>
        /// <param name="hp"></param>
        void PutCard(HuaPaiDragDropItem hp)
        {
            // The tile value is passed to Lua as the single argument.
            LuaFramework.Util.CallMethod("GameManager", "PutCard", new object[] { hp.data.value });
        }

        /// <summary>
        /// 设置牌的状态
        /// </summary>
        /// <param name="isOpt"></param>
        public void OptStatus(bool isOpt)
        {
            if (isOpt)
            {
                // Depths 35 and 36 lift the widget and value above resting tiles.
                mWidget.depth = 35;
                mValSprite.depth = 36;
            }
            else
            {
                transform.localPosition = mStartPos;
                // Widget sits one below the original value depth, e.g. mValDepth 10 gives widget 9
                // and value 10.
                mWidget.depth = mValDepth - 1;
                mValSprite.depth = mValDepth;
            }
        }
        public void GetCurrentMJValue()
        {
        }
    }
}
