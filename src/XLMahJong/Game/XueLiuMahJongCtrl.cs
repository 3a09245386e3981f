/*
 * Turns clicks and drags on hand tiles into tile selection and play requests sent to XLGameManager
 * through Util.CallMethod. A first click raises a tile and reports it. A second click on the same
 * tile, or a drag longer than cardDragDis, asks the manager to play it. Clicking the shade cancels
 * the selection. mLastOptCard holds the one selected tile shared by all these handlers.
 */
using UnityEngine;
using LuaInterface;
using LuaFramework;
namespace XLMahJong.Game
{
    public class XueLiuMahJongCtrl : MonoBehaviour
    {
        /// <summary>
        /// Each element must carry a XueLiuMahJong component, because every handler reads it from
        /// the clicked object.
        /// </summary>
        public GameObject[] cards;
        public GameObject shade;

        /// <summary>
        /// Used as the absolute local y of a selected tile, not as an offset.
        /// </summary>
        public static float cardOptedDis = 60;
        /// <summary>
        /// A drag ending 120 units from its start plays the tile; one ending 80 units away does
        /// not.
        /// </summary>
        public static float cardDragDis = 100;

        XueLiuMahJong mLastOptCard;

        Vector3 mPressStartPos = Vector3.zero;
        Vector3 mDragDelta = Vector3.zero;

        void Awake()
        {
            for (int i=0;i<cards.Length;i++)
            {
                UIEventListener.Get(cards[i]).onClick = OnCardClick;
                UIEventListener.Get(cards[i]).onDrag = OnCardDrag;
                UIEventListener.Get(cards[i]).onDragStart = OnDragStart;
                UIEventListener.Get(cards[i]).onDragEnd = OnDragEnd;
            }

            UIEventListener.Get(shade).onClick = OnShadeClick;
        }

        void OnCardClick(GameObject go)
        {
            XueLiuMahJong mj = go.GetComponent<XueLiuMahJong>();
            // The selection is cleared even when the manager rejects the play.
            if(mLastOptCard == mj)
            {
                PutCard(mj);
                mj.OptStatus(false);
                mLastOptCard = null;
            }
            else
            {
                //记录新牌
                OnSelected(go,mj.value);
                //取消原来选的
                if (mLastOptCard)
                    mLastOptCard.OptStatus(false);
                //更新选中的牌
                mLastOptCard = mj;
            }
        }

        void OnDragStart(GameObject go)
        {
            XueLiuMahJong mj = go.GetComponent<XueLiuMahJong>();
            // Cancels any click selection so two tiles are never left raised together.
            if (mLastOptCard)
                mLastOptCard.OptStatus(false);

            mLastOptCard = null;
            mj.OptStatus(true); //抬起

            mPressStartPos = go.transform.localPosition;
        }

        void OnDragEnd(GameObject go)
        {
            XueLiuMahJong mj = go.GetComponent<XueLiuMahJong>();
            // Straight-line distance, so a sideways drag counts as much as an upward one.
            float dis = Vector3.Distance(mPressStartPos, go.transform.localPosition);
            if (dis > cardDragDis) //拖到中间
            {
                PutCard(mj);
            }
            mj.OptStatus(false); //放下
        }

        void OnCardDrag(GameObject go, Vector2 delta)
        {
            mDragDelta = delta;
            go.transform.localPosition += mDragDelta;
        }

        void OnShadeClick(GameObject go)
        {
            if(mLastOptCard)
            {
                mLastOptCard.OptStatus(false);
                // Tells the manager the selection ended before the reference is dropped.
                Util.CallMethod("XLGameManager", "OnSelectedCardOver", mLastOptCard.gameObject, mLastOptCard.value);
                mLastOptCard = null;
            }
        }

        #region 逻辑
        void OnSelected( GameObject go,byte value)
        {
            Vector3 pos = new Vector3(go.transform.localPosition.x, cardOptedDis, go.transform.localPosition.z);
            go.transform.localPosition = pos;

            Util.CallMethod("XLGameManager", "OnSelectedCard", go,value);
        }

        void PutCard(XueLiuMahJong mj)
        {
            // The first returned value, cast to bool, decides whether the tile is hidden; a
            // rejected tile stays visible.
            bool isPut = (bool)Util.CallMethod("XLGameManager", "PutCard", mj.value)[0];
            if (isPut)
                mj.gameObject.SetActive(false);
        }
        #endregion
    }
}
