using System.Collections.Generic;
using DG.Tweening;
using LuaInterface;
using UnityEngine;

namespace XLMahJong.Game
{
    /// <summary>
    /// A XueLiu seat over its transform. It keeps the model (hand and picked tile, melds, pool,
    /// flowers, the three-tile exchange, waiting tiles, win tiles, the played tile, the open hand)
    /// and shows it in rows of XueLiuMahJong tiles it makes under the transform: Hand, Groups,
    /// Pool, HuaPais, Huan, Ting, HuPais and OutCard. Values are suit * 16 + rank.
    /// </summary>
    public class XueLiuMahJongHandler
    {
        /// <summary>
        /// Tiles left to draw, shared by every seat.
        /// </summary>
        public static int cardTotal;

        const float Space = 80f;
        // Another seat's drawn tile: face down (0), yet apart as a drawn tile is.
        const byte HiddenPick = 255;

        Transform mRoot;
        List<byte> mHand = new List<byte>();
        byte mPick;
        List<byte> mPool = new List<byte>();
        List<byte> mSafe = new List<byte>();
        bool mSafeOnly;
        List<XueLiuMJValue> mHuaPais = new List<XueLiuMJValue>();
        List<byte> mHuanSelected = new List<byte>();
        List<byte> mHuanRow = new List<byte>();
        List<byte> mWaitTing = new List<byte>();
        List<byte[]> mTing = new List<byte[]>();
        List<byte> mHuPais = new List<byte>();
        List<byte> mMingPai = new List<byte>();
        byte mOutCard;
        MahJongMode mMode = MahJongMode.Normal;
        bool mEnable = true;
        List<XueLiuMahJongGroup> mGroups = new List<XueLiuMahJongGroup>();
        Dictionary<string, List<XueLiuMahJong>> mRows = new Dictionary<string, List<XueLiuMahJong>>();

        public XueLiuMahJongHandler(Transform root)
        {
            mRoot = root;
        }

        public int count
        {
            get { return mHand.Count; }
        }

        public List<XueLiuMJValue> GetHuaPaiList
        {
            get { return mHuaPais; }
        }

        #region 手牌
        public void Reset()
        {
            foreach (List<XueLiuMahJong> row in mRows.Values)
            {
                foreach (XueLiuMahJong mj in row)
                {
                    Object.Destroy(mj.gameObject);
                }
            }
            mRows.Clear();
            foreach (XueLiuMahJongGroup group in mGroups)
            {
                Object.Destroy(group.gameObject);
            }
            mGroups.Clear();
            mHand.Clear();
            mPool.Clear();
            mSafe.Clear();
            mHuaPais.Clear();
            mMingPai.Clear();
            mPick = 0;
            mOutCard = 0;
            SetMode((int)MahJongMode.Normal);
            mEnable = true;
            mSafeOnly = false;
            ResetDiference();
        }

        /// <summary>
        /// Clears what a round adds on top of the tiles: the exchange, the waiting tiles and the
        /// win tiles.
        /// </summary>
        public void ResetDiference()
        {
            mHuanSelected.Clear();
            mHuanRow.Clear();
            ShowRow("Huan", mHuanRow);
            ClearWaitTingPais();
            ClearTingPai();
            ResetHuPaiList();
            ShowHand();
        }

        public void SetValues(byte[] values)
        {
            mHand = new List<byte>(values);
            mHand.Sort();
            mPick = 0;
            ShowHand();
        }

        /// <summary>
        /// Another seat's hand: count tiles, faces down.
        /// </summary>
        public void SetHandleCount(int count)
        {
            mHand = new List<byte>(new byte[count]);
            mPick = 0;
            ShowHand();
        }

        /// <summary>
        /// The picked tile, shown apart at the end of the hand.
        /// </summary>
        public void AddHandleValue(byte value)
        {
            mHand.Add(value);
            mPick = value == 0 ? HiddenPick : value;
            ShowHand();
        }

        public void RemoveHandleValue(params byte[] values)
        {
            foreach (byte value in values)
            {
                if (mHand.Remove(value) && (value == mPick || mPick == HiddenPick))
                {
                    mPick = 0;
                }
            }
            ShowHand();
        }

        public void RemoveValueFromHand(byte value)
        {
            RemoveHandleValue(value);
        }

        /// <summary>
        /// The picked tile joins the sorted hand; with refresh the hand is shown again.
        /// </summary>
        public void SortHandleValues(bool refresh)
        {
            mPick = 0;
            mHand.Sort();
            if (refresh)
            {
                ShowHand();
            }
        }

        public void RefreshHandleCards()
        {
            ShowHand();
        }

        /// <summary>
        /// Shows the hand with pick as the picked tile (0 for none).
        /// </summary>
        public void RefreshHandle(byte pick)
        {
            mPick = mHand.Contains(pick) ? pick : (byte)0;
            ShowHand();
        }

        /// <summary>
        /// The dealer's first play: the last tile dealt counts as the picked one.
        /// </summary>
        public void FirstPlay(bool isFirst)
        {
            mPick = isFirst && mHand.Count > 0 ? mHand[mHand.Count - 1] : (byte)0;
            SetHandleEnable(isFirst);
        }

        public void SetHandleEnable(bool isEnable)
        {
            mEnable = isEnable;
            ShowHand();
        }

        /// <summary>
        /// MahJongMode as a number: in MingPai the hand lies open, 60 lower.
        /// </summary>
        public void SetMode(int mode)
        {
            mMode = (MahJongMode)mode;
            Row("Hand", 0f).localPosition = new Vector3(0f, mMode == MahJongMode.MingPai ? -60f : 0f, 0f);
        }

        /// <summary>
        /// The picked tile drops into place from 60 above.
        /// </summary>
        public void PlayPickAnimation()
        {
            List<XueLiuMahJong> hand = Tiles("Hand");
            if (mPick == 0 || hand.Count == 0)
            {
                return;
            }
            Transform t = hand[hand.Count - 1].transform;
            t.localPosition = new Vector3(t.localPosition.x, 60f, 0f);
            t.DOLocalMoveY(0f, 0.3f);
        }
        #endregion

        #region 安全牌
        /// <summary>
        /// Records value as safe to play (mj, when given, is the tile that showed it).
        /// </summary>
        public void AddSafeList(byte value, XueLiuMahJong mj)
        {
            if (!mSafe.Contains(value))
            {
                mSafe.Add(value);
            }
        }

        /// <summary>
        /// Flags the hand tiles whose values are safe.
        /// </summary>
        public void AddSafeValue()
        {
            foreach (XueLiuMahJong mj in Tiles("Hand"))
            {
                SetFlag(mj, mSafe.Contains(mj.value));
            }
        }

        /// <summary>
        /// With safeOnly, only the safe tiles of the hand can be played.
        /// </summary>
        public void SetSafeEnable(bool safeOnly)
        {
            mSafeOnly = safeOnly;
            ShowHand();
        }
        #endregion

        #region 花牌
        public void AddHuaPaiList(byte value, XueLiuMahJong mj)
        {
            AddToHuaPais(value, 0, true);
        }

        public void IniteBuHuaList()
        {
            SetHuaPaiList(new List<XueLiuMJValue>());
        }

        /// <summary>
        /// Flowers leave the hand for the flower row and their replacements join the hand; pick
        /// (0 for none) is the picked tile after.
        /// </summary>
        public void SetBuHua(byte[] huas, byte[] replacements, byte pick)
        {
            foreach (byte hua in huas)
            {
                mHand.Remove(hua);
                mHuaPais.Add(new XueLiuMJValue(hua, 0));
            }
            mHand.AddRange(replacements);
            mHand.Sort();
            mPick = 0;
            if (pick != 0 && mHand.Remove(pick))
            {
                mHand.Add(pick);
                mPick = pick;
            }
            ShowHand();
            ShowHuaPais();
        }

        public void AddToHuaPais(byte value, byte position, bool show)
        {
            mHuaPais.Add(new XueLiuMJValue(value, position));
            if (show)
            {
                ShowHuaPais();
            }
        }

        public void SetHuaPaiList(List<XueLiuMJValue> list)
        {
            mHuaPais = list;
            ShowHuaPais();
        }

        /// <summary>
        /// Sorts the list by value (ascending or not) and gives every entry the position; with
        /// show it becomes the shown flower list.
        /// </summary>
        public void HuaPaiListSort(List<XueLiuMJValue> list, byte position, bool ascending, bool show)
        {
            list.Sort((a, b) => ascending ? a.value.CompareTo(b.value) : b.value.CompareTo(a.value));
            foreach (XueLiuMJValue v in list)
            {
                v.position = position;
            }
            if (show)
            {
                SetHuaPaiList(list);
            }
        }

        /// <summary>
        /// A flower played from the hand.
        /// </summary>
        public void OutHuaCard(byte value)
        {
            mHand.Remove(value);
            if (value == mPick)
            {
                mPick = 0;
            }
            ShowHand();
            AddToHuaPais(value, 0, true);
        }

        public void SetOutHua(byte[] values, byte position, bool show)
        {
            List<XueLiuMJValue> list = new List<XueLiuMJValue>();
            foreach (byte value in values)
            {
                list.Add(new XueLiuMJValue(value, position));
            }
            mHuaPais = list;
            HuaPaiListSort(list, position, true, show);
        }
        #endregion

        #region 组合
        public void SetChi(byte first, byte second, byte third, int direction)
        {
            AddGroup((GroupDirection)direction, false, first, second, third);
        }

        public void SetPeng(byte value, int direction)
        {
            AddGroup((GroupDirection)direction, false, value, value, value);
        }

        public void SetGang(byte value, int direction)
        {
            AddGroup((GroupDirection)direction, false, value, value, value, value);
        }

        public void SetAnGang(byte value)
        {
            AddGroup(GroupDirection.None, true, value, value, value, value);
        }

        /// <summary>
        /// Adds the fourth tile to the open peng of that value.
        /// </summary>
        public void SetBuGang(byte value)
        {
            XueLiuMahJongGroup group = FindPeng(value);
            if (group != null)
            {
                SetGroupValue(group.dir, new XueLiuMahJongGroup[] { group }, value, value, value, value);
            }
        }

        public void DisplayAnGang()
        {
            foreach (XueLiuMahJongGroup group in mGroups)
            {
                if (group.isAn)
                {
                    group.isAn = false;
                    SetGroupValue(group.dir, new XueLiuMahJongGroup[] { group }, group.values.ToArray());
                }
            }
        }

        /// <summary>
        /// A kong from the own hand: four in the hand make a concealed one; one in the hand and an
        /// open peng of it make a bu gang. The tiles leave the hand.
        /// </summary>
        public void CheckOwnGangPais(byte value)
        {
            int n = mHand.FindAll(v => v == value).Count;
            if (n == 4)
            {
                RemoveHandleValue(value, value, value, value);
                SetAnGang(value);
            }
            else if (n > 0 && FindPeng(value) != null)
            {
                RemoveHandleValue(value);
                SetBuGang(value);
            }
        }

        /// <summary>
        /// Deals the values over the groups' tiles in order; tiles left over are hidden. The first
        /// tile of each group shows the arrow of dir (none for None).
        /// </summary>
        public void SetGroupValue(GroupDirection dir, XueLiuMahJongGroup[] groups, params byte[] values)
        {
            int k = 0;
            foreach (XueLiuMahJongGroup group in groups)
            {
                group.dir = dir;
                group.values.Clear();
                for (int j = 0; j < group.mjs.Length; j++)
                {
                    if (k < values.Length)
                    {
                        Show(group.mjs[j], values[k], !group.isAn);
                        group.values.Add(values[k++]);
                        group.mjs[j].dirFlag.gameObject.SetActive(j == 0 && dir != GroupDirection.None);
                        // Turned to the side the meld came from: top 0, left 90, right -90 degrees.
                        group.mjs[j].dirFlag.localRotation = Quaternion.Euler(new Vector3(0f, 0f, dir == GroupDirection.ToLeft ? 90f : dir == GroupDirection.ToRight ? -90f : 0f));
                    }
                    else
                    {
                        group.mjs[j].Hide();
                    }
                }
            }
        }

        public void SetGroupValue(int dir, XueLiuMahJongGroup[] groups, params byte[] values)
        {
            SetGroupValue((GroupDirection)dir, groups, values);
        }

        public void SetGroupValue(XueLiuMahJongGroup[] groups, params byte[] values)
        {
            SetGroupValue(GroupDirection.None, groups, values);
        }

        XueLiuMahJongGroup FindPeng(byte value)
        {
            return mGroups.Find(g => !g.isAn && g.values.Count == 3 && g.values.TrueForAll(v => v == value));
        }

        void AddGroup(GroupDirection dir, bool isAn, params byte[] values)
        {
            GameObject go = (GameObject)Object.Instantiate(Resources.Load("XueLiuMahJongGroup"));
            go.transform.parent = mRoot;
            go.transform.localPosition = new Vector3(mGroups.Count * 4 * Space, -150f, 0f);
            XueLiuMahJongGroup group = go.GetComponent<XueLiuMahJongGroup>();
            group.isAn = isAn;
            SetGroupValue(dir, new XueLiuMahJongGroup[] { group }, values);
            mGroups.Add(group);
        }
        #endregion

        #region 换三张
        /// <summary>
        /// Flags the hand tiles suggested for the exchange.
        /// </summary>
        public void SetMJhuanFlag(byte[] values)
        {
            List<byte> left = new List<byte>(values);
            foreach (XueLiuMahJong mj in Tiles("Hand"))
            {
                SetFlag(mj, left.Remove(mj.value));
            }
        }

        public void HideHuanFlag()
        {
            foreach (XueLiuMahJong mj in Tiles("Hand"))
            {
                SetFlag(mj, false);
            }
        }

        /// <summary>
        /// Selects hand tiles for the exchange, three at the most; selected tiles stand raised.
        /// </summary>
        public void HuanPaiSelect(params byte[] values)
        {
            foreach (byte value in values)
            {
                int inHand = mHand.FindAll(v => v == value).Count;
                int chosen = mHuanSelected.FindAll(v => v == value).Count;
                if (mHuanSelected.Count < 3 && chosen < inHand)
                {
                    mHuanSelected.Add(value);
                }
            }
            ShowHand();
        }

        public byte[] GetSelectHuanPai()
        {
            return mHuanSelected.ToArray();
        }

        public void ClearSelectHuanPai(byte value)
        {
            mHuanSelected.Remove(value);
            ShowHand();
        }

        /// <summary>
        /// The selected tiles leave the hand and lie face down in the exchange row.
        /// </summary>
        public void RemoveSelectedHuanPai()
        {
            mHuanRow = new List<byte>(mHuanSelected);
            mHuanSelected.Clear();
            RemoveHandleValue(mHuanRow.ToArray());
            ShowRow("Huan", mHuanRow, false);
        }

        public void HideSelectHuanPai(byte value)
        {
            foreach (XueLiuMahJong mj in Tiles("Huan"))
            {
                if (mj.value == value && mj.gameObject.activeSelf)
                {
                    mj.gameObject.SetActive(false);
                    return;
                }
            }
        }

        public void ShowSelectHuanPai()
        {
            ShowRow("Huan", mHuanRow);
        }

        /// <summary>
        /// Which way the tiles go (0 clockwise, 1 counter-clockwise, 2 across): the arrow on the
        /// exchange row's first tile.
        /// </summary>
        public void SetUserHuanDirection(byte direction)
        {
            List<XueLiuMahJong> row = Tiles("Huan");
            if (row.Count > 0)
            {
                row[0].dirFlag.gameObject.SetActive(true);
                row[0].dirFlag.localRotation = Quaternion.Euler(new Vector3(0f, 0f, direction == 0 ? -90f : direction == 1 ? 90f : 180f));
            }
        }

        /// <summary>
        /// The own three are sent: the exchange row shows them face down.
        /// </summary>
        public void ShowOwnHPcompleta()
        {
            ShowRow("Huan", mHuanRow, false);
        }

        public void RefreshShowOwnHPcompleta(byte[] values)
        {
            mHuanRow = new List<byte>(values);
            ShowOwnHPcompleta();
        }

        /// <summary>
        /// The selection is given up and the tiles stand back in the hand.
        /// </summary>
        public void ResetOwnHuanPai()
        {
            mHuanSelected.Clear();
            ShowHand();
        }

        public void ReplayOwnHuanPai(byte[] values)
        {
            ResetOwnHuanPai();
            HuanPaiSelect(values);
        }

        /// <summary>
        /// The three received: shown face up in the exchange row.
        /// </summary>
        public void HuanPaiSetValue(byte[] values)
        {
            mHuanRow = new List<byte>(values);
            ShowRow("Huan", mHuanRow);
        }

        /// <summary>
        /// The received tiles join the hand and the exchange is over.
        /// </summary>
        public void RevertHuanPai(byte[] values)
        {
            mHand.AddRange(values);
            mHand.Sort();
            mHuanSelected.Clear();
            mHuanRow.Clear();
            ShowRow("Huan", mHuanRow);
            ShowHand();
        }

        public void RevertHuanPai(List<XueLiuMJValue> list, byte[] values)
        {
            foreach (byte value in values)
            {
                list.Add(new XueLiuMJValue(value, 0));
            }
            RevertHuanPai(values);
        }

        public void ResetPlayerHuanPaiPos(byte seat)
        {
            Row("Huan", 100f).localPosition = new Vector3(0f, 100f, 0f);
        }

        /// <summary>
        /// The exchange row moves from seat from towards seat to, 100 a seat.
        /// </summary>
        public void AnimationHuanPai(byte from, byte to)
        {
            Row("Huan", 100f).DOLocalMoveY(100f + (to - from) * 100f, 0.5f);
        }

        /// <summary>
        /// The exchanged three must be of one suit.
        /// </summary>
        public bool CompareHuanPaiValues(byte first, byte second)
        {
            return first >> 4 == second >> 4;
        }

        /// <summary>
        /// A "pig" hand: it still holds tiles of all three suits.
        /// </summary>
        public bool UserHasZhu()
        {
            bool[] suits = new bool[3];
            foreach (byte value in mHand)
            {
                if (value >> 4 < 3 && value != 0)
                {
                    suits[value >> 4] = true;
                }
            }
            return suits[0] && suits[1] && suits[2];
        }
        #endregion

        #region 听牌
        /// <summary>
        /// value, played, leaves the hand waiting: its hand tiles are flagged.
        /// </summary>
        public void SetWaitTingPais(byte value)
        {
            if (!mWaitTing.Contains(value))
            {
                mWaitTing.Add(value);
            }
            ReSetWaitFlag();
        }

        public void AddToWaitTingPais(byte value)
        {
            SetWaitTingPais(value);
        }

        /// <summary>
        /// Shows the flags of the waiting tiles again (after the hand was shown anew).
        /// </summary>
        public void ReSetWaitFlag()
        {
            foreach (XueLiuMahJong mj in Tiles("Hand"))
            {
                SetFlag(mj, mWaitTing.Contains(mj.value));
            }
        }

        /// <summary>
        /// Takes the flags off the waiting tiles of the hand; other flags stay.
        /// </summary>
        public void ResetWaitTingFlag()
        {
            foreach (XueLiuMahJong mj in Tiles("Hand"))
            {
                if (mWaitTing.Contains(mj.value))
                {
                    SetFlag(mj, false);
                }
            }
        }

        /// <summary>
        /// No played tile leaves the hand waiting any more: the waiting tiles lose their flags.
        /// </summary>
        public void ClearWaitTingPais()
        {
            ResetWaitTingFlag();
            mWaitTing.Clear();
        }

        /// <summary>
        /// Whether playing value leaves the hand waiting (the ting button is shown then).
        /// </summary>
        public bool SetUserTingPaiBtn(byte value)
        {
            return mWaitTing.Contains(value);
        }

        /// <summary>
        /// A tile the hand waits for: its value, how many are left, its fan and its kind.
        /// </summary>
        public void AddToTingPais(byte value, byte left, byte fan, byte kind)
        {
            mTing.RemoveAll(t => t[0] == value);
            mTing.Add(new byte[] { value, left, fan, kind });
            NewRefreshTingPais();
        }

        public void NewAddTingPais(byte value, byte left)
        {
            AddToTingPais(value, left, 0, 0);
        }

        /// <summary>
        /// Waiting tiles given again (after a reconnect).
        /// </summary>
        public void XuWanTingPais(byte[] values)
        {
            ClearTingPai();
            foreach (byte value in values)
            {
                NewAddTingPais(value, 0);
            }
        }

        /// <summary>
        /// One of value was won by somebody: one fewer is left.
        /// </summary>
        public void SubTingValuesOnHu(byte value)
        {
            foreach (byte[] t in mTing)
            {
                if (t[0] == value && t[1] > 0)
                {
                    t[1]--;
                }
            }
            NewRefreshTingPais();
        }

        /// <summary>
        /// Shows the waiting tiles, each with how many are left.
        /// </summary>
        public void NewRefreshTingPais()
        {
            List<XueLiuMahJong> row = ShowRow("Ting", mTing.ConvertAll(t => t[0]));
            for (int i = 0; i < row.Count; i++)
            {
                Transform left = row[i].transform.Find("left");
                left.gameObject.SetActive(true);
                left.GetComponent<UILabel>().text = mTing[i][1].ToString();
            }
        }

        public void ClearTingPaiValues()
        {
            mTing.Clear();
        }

        public void NewClearTingPaiValues()
        {
            ClearTingPaiValues();
        }

        public void ClearTingPai()
        {
            ClearTingPaiValues();
            NewRefreshTingPais();
        }

        public void NewClearTingPai()
        {
            ClearTingPai();
        }

        public void PressTingObj(bool isShow)
        {
            Row("Ting", rowY["Ting"]).gameObject.SetActive(isShow);
        }

        public void HideWaitTingObj()
        {
            PressTingObj(false);
        }

        /// <summary>
        /// Pressing a tile (or the ting button) shows the waiting tiles while it is one that
        /// leaves the hand waiting.
        /// </summary>
        public void OnPressMJOrTingBtn(byte value, bool isTingBtn)
        {
            PressTingObj(isTingBtn || SetUserTingPaiBtn(value));
        }
        #endregion

        #region 胡牌
        /// <summary>
        /// A win tile of this seat (XueLiu plays on after a win), won by zimo or from seat from.
        /// </summary>
        public void SetUersHuPaiValues(byte value, bool isZimo, byte from)
        {
            mHuPais.Add(value);
            ShowRow("HuPais", mHuPais);
        }

        public void ResetHuPaiList()
        {
            mHuPais.Clear();
            ShowRow("HuPais", mHuPais);
            UILabel score = Row("HuPais", rowY["HuPais"]).GetComponent<UILabel>();
            if (score != null)
            {
                score.text = "";
            }
        }

        public void SetUersHuPaiScore(int score)
        {
            Transform row = Row("HuPais", rowY["HuPais"]);
            UILabel label = row.GetComponent<UILabel>() ?? row.gameObject.AddComponent<UILabel>();
            label.text = score.ToString();
        }

        /// <summary>
        /// A win on a played tile: it joins the win tiles; returns where it is shown.
        /// </summary>
        public Vector3 SetHuCard(byte value)
        {
            SetUersHuPaiValues(value, false, 0);
            List<XueLiuMahJong> row = Tiles("HuPais");
            return row[row.Count - 1].transform.position;
        }

        /// <summary>
        /// A win on the own draw: the tile leaves the hand for the win tiles.
        /// </summary>
        public Vector3 Zimo(byte value)
        {
            RemoveHandleValue(value);
            return SetHuCard(value);
        }
        #endregion

        #region 出牌
        public void OutCard(byte value)
        {
            RemoveHandleValue(value);
            SetOutCard(value);
        }

        public void SetOutCard(byte value)
        {
            mOutCard = value;
            ShowRow("OutCard", new byte[] { value });
        }

        public byte HideOutCard()
        {
            byte value = mOutCard;
            mOutCard = 0;
            ShowRow("OutCard", new byte[0]);
            return value;
        }

        /// <summary>
        /// Raises up to count hand tiles of value (the tiles a choice is about).
        /// </summary>
        public void SetActiveUserHand(byte value, byte count)
        {
            foreach (XueLiuMahJong mj in Tiles("Hand"))
            {
                if (mj.value == value && count > 0)
                {
                    mj.transform.localPosition = new Vector3(mj.transform.localPosition.x, 20f, 0f);
                    count--;
                }
            }
        }

        /// <summary>
        /// Only the hand tiles of these values can be played; the raised ones go down.
        /// </summary>
        public void ReSetActiveUserHand(byte[] values)
        {
            List<byte> active = new List<byte>(values);
            foreach (XueLiuMahJong mj in Tiles("Hand"))
            {
                mj.SetBoxEnable(active.Contains(mj.value));
                mj.transform.localPosition = new Vector3(mj.transform.localPosition.x, 0f, 0f);
            }
        }
        #endregion

        #region 牌池
        public void SetPool(byte[] values)
        {
            mPool = new List<byte>(values);
            ShowPool();
        }

        public void AddToPool(byte value)
        {
            mPool.Add(value);
            ShowPool();
        }

        /// <summary>
        /// value is the latest tile of the pool, flagged.
        /// </summary>
        public void SetPoolLast(byte value)
        {
            AddToPool(value);
            List<XueLiuMahJong> row = Tiles("Pool");
            SetFlag(row[row.Count - 1], true);
        }

        /// <summary>
        /// The latest pool tile is taken (by a peng, a gang or a win).
        /// </summary>
        public void RemovePool()
        {
            if (mPool.Count > 0)
            {
                mPool.RemoveAt(mPool.Count - 1);
                ShowPool();
            }
        }

        public Vector3 GetLastPoolPos()
        {
            List<XueLiuMahJong> row = Tiles("Pool");
            return row.Count > 0 ? row[row.Count - 1].transform.position : Row("Pool", 200f).position;
        }

        /// <summary>
        /// Flags the pool tiles of value.
        /// </summary>
        public void SelectInPool(byte value)
        {
            foreach (XueLiuMahJong mj in Tiles("Pool"))
            {
                SetFlag(mj, value != 0 && mj.value == value);
            }
        }

        public void ResetPool()
        {
            SetPool(new byte[0]);
        }
        #endregion

        #region 明牌
        public void SetMingPaiByLuatable(LuaTable table)
        {
            List<byte> values = new List<byte>();
            foreach (object o in table.ToArray())
            {
                values.Add(System.Convert.ToByte(o));
            }
            SetMingPaiValues(values.ToArray());
        }

        public void SetMingPaiValues(byte[] values)
        {
            mMingPai = new List<byte>(values);
            mMingPai.Sort();
        }

        /// <summary>
        /// Another seat opens its hand: the hand shows the open values face up.
        /// </summary>
        public void DisplayMingPai()
        {
            mHand = new List<byte>(mMingPai);
            mPick = 0;
            SetMode((int)MahJongMode.MingPai);
            ShowHand();
        }
        #endregion

        #region 显示
        Transform Row(string name, float y)
        {
            Transform row = mRoot.Find(name);
            if (row == null)
            {
                row = new GameObject(name).transform;
                row.parent = mRoot;
                row.localPosition = new Vector3(0f, y, 0f);
            }
            return row;
        }

        List<XueLiuMahJong> Tiles(string name)
        {
            List<XueLiuMahJong> row;
            if (!mRows.TryGetValue(name, out row))
            {
                row = new List<XueLiuMahJong>();
                mRows[name] = row;
            }
            return row;
        }

        static readonly Dictionary<string, float> rowY = new Dictionary<string, float>
        {
            // The pool takes three lines, 200 to 400; the rows above it start at 500.
            { "Hand", 0f }, { "Huan", 100f }, { "Pool", 200f }, { "HuPais", 500f }, { "OutCard", 600f }, { "Ting", 700f }, { "HuaPais", -250f },
        };

        /// <summary>
        /// Makes the row's tiles show the values, left to right, adding or destroying tiles as
        /// needed; a value of 0 (or faceUp false) shows the tile face down.
        /// </summary>
        List<XueLiuMahJong> ShowRow(string name, IList<byte> values, bool faceUp = true)
        {
            Transform parent = Row(name, rowY[name]);
            List<XueLiuMahJong> row = Tiles(name);
            while (row.Count > values.Count)
            {
                Object.Destroy(row[row.Count - 1].gameObject);
                row.RemoveAt(row.Count - 1);
            }
            while (row.Count < values.Count)
            {
                GameObject go = (GameObject)Object.Instantiate(Resources.Load("XueLiuMahJong"));
                go.transform.parent = parent;
                row.Add(go.GetComponent<XueLiuMahJong>());
            }
            for (int i = 0; i < values.Count; i++)
            {
                Show(row[i], values[i], faceUp);
                SetFlag(row[i], false);
                row[i].transform.localPosition = new Vector3(i * Space, 0f, 0f);
            }
            return row;
        }

        /// <summary>
        /// The hand: sorted, the picked tile apart at the end, selected exchange tiles raised,
        /// tiles that may not be played greyed.
        /// </summary>
        void ShowHand()
        {
            List<byte> shown = new List<byte>(mHand);
            byte pick = mPick == HiddenPick ? (byte)0 : mPick;
            if (mPick != 0)
            {
                shown.Remove(pick);
            }
            shown.Sort();
            if (mPick != 0)
            {
                shown.Add(pick);
            }
            List<XueLiuMahJong> row = ShowRow("Hand", shown);
            List<byte> raised = new List<byte>(mHuanSelected);
            for (int i = 0; i < row.Count; i++)
            {
                float x = i * Space + (mPick != 0 && i == row.Count - 1 ? 20f : 0f);
                row[i].transform.localPosition = new Vector3(x, raised.Remove(shown[i]) ? 20f : 0f, 0f);
                row[i].SetBoxEnable(mEnable && (!mSafeOnly || mSafe.Contains(shown[i])));
            }
        }

        void ShowPool()
        {
            List<XueLiuMahJong> row = ShowRow("Pool", mPool);
            // Ten to a line.
            for (int i = 0; i < row.Count; i++)
            {
                row[i].transform.localPosition = new Vector3(i % 10 * Space, i / 10 * 100f, 0f);
            }
        }

        void ShowHuaPais()
        {
            ShowRow("HuaPais", mHuaPais.ConvertAll(v => v.value));
        }

        static void Show(XueLiuMahJong mj, byte value, bool faceUp)
        {
            mj.SetValue(value);
            mj.transform.Find("value").gameObject.SetActive(faceUp && value != 0);
        }

        static void SetFlag(XueLiuMahJong mj, bool isOn)
        {
            mj.transform.Find("flag").gameObject.SetActive(isOn);
        }
        #endregion
    }
}
