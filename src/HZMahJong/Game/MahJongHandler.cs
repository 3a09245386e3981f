using System.Collections.Generic;
using DG.Tweening;
using SelneZa.HuaPai;
using UnityEngine;

namespace HZMahJong.Game
{
    /// <summary>
    /// A seat's hand. Its children are the columns (mHandList): 0 to 7 hold the hand, 8 is the
    /// pool column, where tiles put aside stay. The handler keeps the model (the hand, the picked
    /// tile, each column's values, the melds, the played tile, mode and enabled state); every call
    /// changes it and the tile objects follow. The played tile and the melds are shown under the
    /// transform given to OnInit.
    /// </summary>
    public class MahJongHandler : MonoBehaviour
    {
        public const byte PoolIndex = 8;

        /// <summary>
        /// Tiles left to draw, shared by every seat.
        /// </summary>
        public static int cardTotal;

        public GameObject prefab;
        public HuaPaiContainer[] mHandList;

        List<byte> mHand = new List<byte>();
        List<byte>[] mColumns;
        byte mPick;
        int mPickColumn;
        byte mOutCard;
        byte mOutPending;
        int mOutColumn = -1;
        int mDropColumn = -1;
        Vector3 mDropEndPos;
        MahJongMode mMode = MahJongMode.Normal;
        bool mEnable = true;
        Transform mTable;
        MahJong mOutView;
        List<MahJongGroup> mGroups = new List<MahJongGroup>();
        SortHands sorthands = new SortHands();

        /// <summary>
        /// Tiles in the hand (the pool column not counted).
        /// </summary>
        public int count
        {
            get { return mHand.Count; }
        }

        void Awake()
        {
            if (prefab == null)
            {
                prefab = (GameObject)Resources.Load("HuaPaiItem");
            }
            if (mHandList == null || mHandList.Length == 0)
            {
                List<HuaPaiContainer> list = new List<HuaPaiContainer>();
                foreach (Transform child in transform)
                {
                    HuaPaiContainer c = child.GetComponent<HuaPaiContainer>();
                    if (c != null)
                    {
                        list.Add(c);
                    }
                }
                mHandList = list.ToArray();
            }
            mColumns = new List<byte>[mHandList.Length];
            for (int i = 0; i < mHandList.Length; i++)
            {
                // Columns stand side by side, 90 apart.
                mHandList[i].index = (byte)i;
                mHandList[i].transform.localPosition = new Vector3(i * 90f, 0f, 0f);
                mColumns[i] = new List<byte>();
            }
            mTable = transform;
        }

        /// <summary>
        /// A tile played during a drop is reported by the drop in the same frame; one played
        /// earlier (by the server) is not waiting for a column.
        /// </summary>
        void Update()
        {
            mOutPending = 0;
        }

        public void OnInit(Transform table)
        {
            mTable = table;
            Reset();
        }

        public void Reset()
        {
            ClearHuaPaiContainer();
            mHand.Clear();
            mPick = 0;
            mOutPending = 0;
            HideOutCard();
            foreach (MahJongGroup group in mGroups)
            {
                Destroy(group.gameObject);
            }
            mGroups.Clear();
            mMode = MahJongMode.Normal;
            mEnable = true;
        }

        #region 手牌
        public void SetValues(byte[] values)
        {
            mHand = new List<byte>(values);
            mPick = 0;
            SetHandContainers();
        }

        /// <summary>
        /// Another seat's hand: count tiles whose values are not known (0).
        /// </summary>
        public void SetHandleCount(int count)
        {
            mHand = new List<byte>(new byte[count]);
            mPick = 0;
            SetHandContainers();
        }

        /// <summary>
        /// The picked tile: it goes to the first empty column (else the last with room) and is
        /// flagged.
        /// </summary>
        public void AddHandleValue(byte value)
        {
            mHand.Add(value);
            mPick = value;
            mPickColumn = FreeColumn();
            mColumns[mPickColumn].Add(value);
            ShowColumn(mPickColumn);
        }

        /// <summary>
        /// The picked tile joins the hand: its flag goes, and with sort the hand is laid out again.
        /// </summary>
        public void QingZhaPickInsert(bool sort)
        {
            mPick = 0;
            ShowPick();
            if (sort)
            {
                SetHandContainers();
            }
        }

        public void RemoveHandleValue(params byte[] values)
        {
            foreach (byte value in values)
            {
                if (!mHand.Remove(value))
                {
                    continue;
                }
                if (value == mPick)
                {
                    mPick = 0;
                }
                TakeFromColumns(value, -1);
            }
        }

        /// <summary>
        /// Sorts the hand; with refresh it is laid out again.
        /// </summary>
        public void SortHandleValues(bool refresh)
        {
            mHand = sorthands.SortHandPais(mHand);
            if (refresh)
            {
                SetHandContainers();
            }
        }

        public byte GetCurrentPickValue()
        {
            return mPick;
        }
        #endregion

        #region 容器
        /// <summary>
        /// Lays the hand out in the hand columns: equal values share a column, and the last hand
        /// column takes what is left when there are more values than columns.
        /// </summary>
        public void SetHandContainers()
        {
            List<List<MJValue>> columns = new List<List<MJValue>>();
            List<byte> sorted = sorthands.SortHandPais(mHand);
            for (int k = 0; k < sorted.Count; k++)
            {
                // Unknown tiles (0) of another seat stand one a column, as different values do.
                if (columns.Count == 0 || ((sorted[k] != sorted[k - 1] || sorted[k] == 0) && columns.Count < PoolIndex))
                {
                    columns.Add(new List<MJValue>());
                }
                columns[columns.Count - 1].Add(new MJValue(sorted[k], (byte)(columns.Count - 1)));
            }
            while (columns.Count < PoolIndex)
            {
                columns.Add(new List<MJValue>());
            }
            columns.Add(ToMJValues(PoolIndex));
            SortHandlePosition(columns, mMode == MahJongMode.MingPai);
        }

        /// <summary>
        /// Shows the given columns (list i in column i); the columns not given are emptied.
        /// </summary>
        public void SortHandlePosition(List<List<MJValue>> columns, bool isMingPai)
        {
            mMode = isMingPai ? MahJongMode.MingPai : MahJongMode.Normal;
            for (int i = 0; i < mColumns.Length; i++)
            {
                mColumns[i].Clear();
                if (i < columns.Count)
                {
                    foreach (MJValue mj in columns[i])
                    {
                        mColumns[i].Add(mj.value);
                    }
                }
                ShowColumn(i);
            }
        }

        /// <summary>
        /// Brings the columns back in line with the hand: values no longer in the hand leave their
        /// column, values no column holds go to a free one.
        /// </summary>
        public void RefreshHandleCards()
        {
            List<byte> rest = new List<byte>(mHand);
            for (int i = 0; i < PoolIndex; i++)
            {
                mColumns[i] = mColumns[i].FindAll(v => rest.Remove(v));
            }
            foreach (byte value in rest)
            {
                mColumns[FreeColumn()].Add(value);
            }
            for (int i = 0; i < mColumns.Length; i++)
            {
                ShowColumn(i);
            }
        }

        /// <summary>
        /// Keeps the column model when a tile leaves (isRemove) or enters a column.
        /// </summary>
        public void UpdataHandContainers(byte index, byte val, bool isRemove)
        {
            if (isRemove)
            {
                mColumns[index].Remove(val);
            }
            else
            {
                mColumns[index].Add(val);
            }
        }

        /// <summary>
        /// Moves item into the column of surface, as a drop on that tile does; refused for its own
        /// column or a full one.
        /// </summary>
        public void InsertItem(HuaPaiDragDropItem item, HuaPaiDragDropItem surface)
        {
            HuaPaiContainer from = item.container;
            HuaPaiContainer to = surface.container;
            if (from == to || to.isfull)
            {
                return;
            }
            byte value = item.data.value;
            if (from.index == PoolIndex)
            {
                Pool8ToPool(item.gameObject);
            }
            if (to.index == PoolIndex)
            {
                PoolToPool8(item.gameObject);
            }
            from.Remove(item);
            UpdataHandContainers(from.index, value, true);
            to.Add(item, surface);
            item.SetContainer(to);
            UpdataHandContainers(to.index, value, false);
            ShowColumn(from.index);
            ShowColumn(to.index);
        }

        public void ClearHuaPaiContainer()
        {
            for (int i = 0; i < mHandList.Length; i++)
            {
                foreach (HuaPaiDragDropItem item in mHandList[i].GetContainerChilds())
                {
                    Destroy(item.gameObject);
                }
                mHandList[i].Clear();
                mColumns[i].Clear();
            }
        }

        /// <summary>
        /// A tile dragged out of the pool column back into the hand.
        /// </summary>
        public void Pool8ToPool(GameObject go)
        {
            mHand.Add(go.GetComponent<HuaPaiDragDropItem>().data.value);
        }

        /// <summary>
        /// A hand tile dragged into the pool column.
        /// </summary>
        public void PoolToPool8(GameObject go)
        {
            mHand.Remove(go.GetComponent<HuaPaiDragDropItem>().data.value);
        }
        #endregion

        #region 牌池
        public void SetPool(byte[] values)
        {
            mColumns[PoolIndex] = new List<byte>(values);
            ShowColumn(PoolIndex);
        }

        public void AddToPool(byte value)
        {
            mColumns[PoolIndex].Add(value);
            ShowColumn(PoolIndex);
        }

        /// <summary>
        /// The last pool tile shows value (added when the pool is empty).
        /// </summary>
        public void SetPoolLast(byte value)
        {
            List<byte> pool = mColumns[PoolIndex];
            if (pool.Count > 0)
            {
                pool.RemoveAt(pool.Count - 1);
            }
            AddToPool(value);
        }

        public void RemovePool()
        {
            List<byte> pool = mColumns[PoolIndex];
            if (pool.Count > 0)
            {
                pool.RemoveAt(pool.Count - 1);
                ShowColumn(PoolIndex);
            }
        }

        /// <summary>
        /// World position of the tile showing the last pool value (the column's when it is empty).
        /// </summary>
        public Vector3 GetLastPoolPos()
        {
            List<byte> pool = mColumns[PoolIndex];
            List<HuaPaiDragDropItem> items = mHandList[PoolIndex].GetContainerChilds();
            for (int i = items.Count - 1; i >= 0 && pool.Count > 0; i--)
            {
                if (items[i].data.value == pool[pool.Count - 1])
                {
                    return items[i].transform.position;
                }
            }
            return mHandList[PoolIndex].transform.position;
        }
        #endregion

        #region 出牌
        /// <summary>
        /// Plays a tile: it leaves the hand and its column at once (the column a drop reported
        /// before, when it holds the value) and is shown as the played tile. Played during a drop,
        /// GetCurrentOutPaiPos then reports the column it was dragged out of.
        /// </summary>
        public void OutCard(byte value)
        {
            mHand.Remove(value);
            if (value == mPick)
            {
                mPick = 0;
            }
            mOutColumn = TakeFromColumns(value, mDropColumn);
            mDropColumn = -1;
            mOutPending = value;
            SetOutCard(value);
        }

        public void SetOutCard(byte value)
        {
            mOutCard = value;
            if (mOutView == null)
            {
                GameObject go = (GameObject)Instantiate(Resources.Load("huapai"));
                go.name = "OutCard";
                go.transform.parent = mTable;
                go.transform.localPosition = new Vector3(0f, 200f, 0f);
                mOutView = go.AddComponent<MahJong>();
            }
            mOutView.SetValue(value, true);
        }

        public byte HideOutCard()
        {
            byte value = mOutCard;
            mOutCard = 0;
            if (mOutView != null)
            {
                mOutView.Hide();
            }
            return value;
        }

        /// <summary>
        /// Where a tile played by dragging was dropped (world position).
        /// </summary>
        public void GetDropEndPos(Vector3 pos)
        {
            mDropEndPos = pos;
        }

        /// <summary>
        /// The column a tile was dragged out of to be played. When Lua played it during the drop,
        /// the tile leaves that column (not another that held the same value) and is shown where
        /// it was dropped; else the column waits for Lua's OutCard.
        /// </summary>
        public void GetCurrentOutPaiPos(byte index)
        {
            if (mOutPending == 0)
            {
                mDropColumn = index;
                return;
            }
            if (mOutColumn >= 0 && index != mOutColumn && mColumns[index].Remove(mOutPending))
            {
                mColumns[mOutColumn].Add(mOutPending);
                ShowColumn(mOutColumn);
                ShowColumn(index);
            }
            mOutView.transform.position = mDropEndPos;
            mOutPending = 0;
        }
        #endregion

        #region 组合
        public void SetChi(byte first, byte second, byte third, int direction)
        {
            AddGroup((GroupDirection)direction, false, new byte[] { first, second, third });
        }

        public void SetPeng(byte[] values, int direction)
        {
            AddGroup((GroupDirection)direction, false, values);
        }

        public void SetGang(byte[] values, int direction)
        {
            AddGroup((GroupDirection)direction, false, values);
        }

        /// <summary>
        /// A meld laid from the hand: face down when isAn, with the arrow (to the top) when
        /// isShowDirection.
        /// </summary>
        public void SetFan(byte[] values, bool isAn, bool isShowDirection)
        {
            AddGroup(isShowDirection ? GroupDirection.ToTop : GroupDirection.None, isAn, values);
        }

        public void SetAnFan(byte[] values)
        {
            SetFan(values, true, false);
        }

        public void SetAnGang(byte[] values)
        {
            AddGroup(GroupDirection.None, true, values);
        }

        /// <summary>
        /// Adds the fourth tile to the open peng of that value.
        /// </summary>
        public void SetBuGang(byte value)
        {
            foreach (MahJongGroup group in mGroups)
            {
                if (!group.isAn && group.values.Count == 3 && group.values.TrueForAll(v => v == value))
                {
                    SetGroupValue(group.dir, new MahJongGroup[] { group }, value, value, value, value);
                    return;
                }
            }
        }

        /// <summary>
        /// Turns the concealed melds face up.
        /// </summary>
        public void DisplayAnGang()
        {
            foreach (MahJongGroup group in mGroups)
            {
                if (group.isAn)
                {
                    group.isAn = false;
                    SetGroupValue(group.dir, new MahJongGroup[] { group }, group.values.ToArray());
                }
            }
        }

        /// <summary>
        /// Deals the values over the groups' tiles in order; tiles left over are hidden. The first
        /// tile of each group shows the arrow of dir (none for None).
        /// </summary>
        public void SetGroupValue(GroupDirection dir, MahJongGroup[] groups, params byte[] values)
        {
            int k = 0;
            foreach (MahJongGroup group in groups)
            {
                group.dir = dir;
                group.values.Clear();
                for (int j = 0; j < group.mjs.Length; j++)
                {
                    if (k < values.Length)
                    {
                        group.mjs[j].SetValue(values[k], !group.isAn);
                        group.values.Add(values[k++]);
                        group.mjs[j].SetDirection(j == 0, dir);
                    }
                    else
                    {
                        group.mjs[j].Hide();
                    }
                }
            }
        }

        public void SetGroupValue(int dir, MahJongGroup[] groups, params byte[] values)
        {
            SetGroupValue((GroupDirection)dir, groups, values);
        }

        public void SetGroupValue(MahJongGroup[] groups, params byte[] values)
        {
            SetGroupValue(GroupDirection.None, groups, values);
        }

        MahJongGroup AddGroup(GroupDirection dir, bool isAn, byte[] values)
        {
            GameObject go = (GameObject)Instantiate(Resources.Load("MahJongGroup"));
            go.transform.parent = mTable;
            go.transform.localPosition = new Vector3(mGroups.Count * 200f, -150f, 0f);
            MahJongGroup group = go.GetComponent<MahJongGroup>();
            group.isAn = isAn;
            SetGroupValue(dir, new MahJongGroup[] { group }, values);
            mGroups.Add(group);
            return group;
        }
        #endregion

        #region 状态
        public void SetHandleEnable(bool isEnable)
        {
            mEnable = isEnable;
            foreach (HuaPaiContainer column in mHandList)
            {
                foreach (HuaPaiDragDropItem item in column.GetContainerChilds())
                {
                    SetItemEnable(item, isEnable);
                }
            }
        }

        /// <summary>
        /// MahJongMode as a number; MingPai lays the columns out at half height.
        /// </summary>
        public void SetMode(int mode)
        {
            mMode = (MahJongMode)mode;
            foreach (HuaPaiContainer column in mHandList)
            {
                column.RefreshView(mMode == MahJongMode.MingPai);
            }
        }

        /// <summary>
        /// The flagged (picked) tile drops into place from 60 above.
        /// </summary>
        public void PlayPickAnimation()
        {
            foreach (HuaPaiContainer column in mHandList)
            {
                foreach (HuaPaiDragDropItem item in column.GetContainerChilds())
                {
                    if (item.transform.Find("flag").gameObject.activeSelf)
                    {
                        float y = item.transform.localPosition.y;
                        item.transform.localPosition += new Vector3(0f, 60f, 0f);
                        item.transform.DOLocalMoveY(y, 0.3f);
                        return;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The first empty hand column, else the last hand column with room.
        /// </summary>
        int FreeColumn()
        {
            for (int i = 0; i < PoolIndex; i++)
            {
                if (mColumns[i].Count == 0)
                {
                    return i;
                }
            }
            for (int i = PoolIndex - 1; i > 0; i--)
            {
                if (mColumns[i].Count < HuaPaiContainer.maxCount)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Takes one value out of the hand columns, out of column first when it holds one; returns
        /// the column (-1: none held it).
        /// </summary>
        int TakeFromColumns(byte value, int first)
        {
            for (int i = -1; i < PoolIndex; i++)
            {
                int column = i < 0 ? first : i;
                if (column >= 0 && mColumns[column].Remove(value))
                {
                    ShowColumn(column);
                    return column;
                }
            }
            return -1;
        }

        /// <summary>
        /// Flags one tile of the pick, in the column it was added to while that column holds it;
        /// none without a pick.
        /// </summary>
        void ShowPick()
        {
            HuaPaiDragDropItem pick = null;
            for (int i = 0; i < mHandList.Length; i++)
            {
                foreach (HuaPaiDragDropItem item in mHandList[i].GetContainerChilds())
                {
                    SetFlag(item, false);
                    if (mPick != 0 && i < PoolIndex && item.data.value == mPick && (pick == null || (i == mPickColumn && pick.container.index != i)))
                    {
                        pick = item;
                    }
                }
            }
            if (pick != null)
            {
                SetFlag(pick, true);
            }
        }

        List<MJValue> ToMJValues(byte index)
        {
            return mColumns[index].ConvertAll(v => new MJValue(v, index));
        }

        /// <summary>
        /// Makes the column's tile objects show its values in hand order, adding or destroying
        /// tiles as needed, then lays it out.
        /// </summary>
        void ShowColumn(int index)
        {
            HuaPaiContainer column = mHandList[index];
            List<HuaPaiDragDropItem> items = column.GetContainerChilds();
            while (items.Count > mColumns[index].Count)
            {
                HuaPaiDragDropItem last = items[items.Count - 1];
                column.Remove(last);
                Destroy(last.gameObject);
            }
            while (items.Count < mColumns[index].Count)
            {
                HuaPaiDragDropItem item = ((GameObject)Instantiate(prefab)).GetComponent<HuaPaiDragDropItem>();
                column.Add(item);
                item.SetContainer(column);
            }
            List<MJValue> values = new List<MJValue>();
            foreach (byte value in sorthands.SortHandPais(mColumns[index]))
            {
                values.Add(new MJValue(value, (byte)index));
            }
            column.SetValue(values);
            foreach (HuaPaiDragDropItem item in items)
            {
                SetItemEnable(item, mEnable);
                // An unknown tile (0) lies face down.
                item.transform.Find("value").gameObject.SetActive(item.data.value != 0);
            }
            column.RefreshView(mMode == MahJongMode.MingPai);
            ShowPick();
        }

        static void SetFlag(HuaPaiDragDropItem item, bool isOn)
        {
            item.transform.Find("flag").gameObject.SetActive(isOn);
        }

        static void SetItemEnable(HuaPaiDragDropItem item, bool isEnable)
        {
            Color col = isEnable ? Color.white : new Color(0.52f, 0.52f, 0.52f, 1f);
            item.GetComponent<UIWidget>().color = col;
            item.transform.Find("value").GetComponent<UIWidget>().color = col;
            item.GetComponent<Collider>().enabled = isEnable;
        }
    }
}
