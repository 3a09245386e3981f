/*
 * Handles clicking and dragging of hand tiles, with callbacks attached in Awake to each GameObject
 * in cards and to shade. A first click raises a tile and remembers it in mLastOptCard. A second
 * click on the same tile plays it. A click on another tile moves the selection, and a click on
 * shade clears it. Dragging drops any selection and plays the tile if it is released more than
 * cardDragDis from where the drag began. Playing hides the tile and hands its value to GameManager
 * through Util.CallMethod.
 */
using UnityEngine;
using DG.Tweening;
using LuaFramework;

namespace HZMahJong.Game
{
    public class MahJongCtrl : MonoBehaviour
    {
        /// <summary>
        /// 牌对象数组
        /// </summary>
        public GameObject[] cards;
        /// <summary>
        /// 选中牌位移量
        /// </summary>
        public static float cardOptedDis = 60;
        /// <summary>
        /// 拖拽出牌距离
        /// </summary>
        public static float cardDragDis = 100;

        /// <summary>
        /// 阴影背景
        /// </summary>
        public GameObject shade;

        /// <summary>
        /// 上一张操作过的牌 
        /// </summary>
        private MahJong mLastOptCard = null;

        /// <summary>
        /// 拖拽开始位置
        /// </summary>
        private Vector3 mPressStartPos = Vector3.zero;

        /// <summary>
        /// 每帧拖拽偏移量
        /// </summary>
        private Vector3 mDragDelta = Vector3.zero;

        private void Awake()
        {
            // All cards share the same four handlers, which tell tiles apart only by the
            // GameObject passed in, so each card needs a MahJong component.
            for (int i = 0; i < cards.Length; i++)
            {
                UIEventListener.Get(cards[i]).onClick = this.OnCardClick;
                UIEventListener.Get(cards[i]).onDrag = this.OnCardDrag;
                UIEventListener.Get(cards[i]).onDragStart = this.OnDragStart;
                UIEventListener.Get(cards[i]).onDragEnd = this.OnDragEnd;
            }

            UIEventListener.Get(shade).onClick = this.OnShadeClick;
        }

        /// <summary>
        /// 点击牌对象
        /// </summary>
        /// <param name="go"></param>
        private void OnCardClick(GameObject go)
        {
            MahJong mj = go.GetComponent<MahJong>();

            //如果操做的是同一张牌则出牌
            if (this.mLastOptCard == mj)
            {
                // This branch runs on a second click on the already selected tile. mLastOptCard is
                // cleared so that the next click starts a new selection.
                this.PutCard(mj);
                mj.OptStatus(false);
                this.mLastOptCard = null;
                return;
            }


            // When mLastOptCard is null the reset below is skipped, so a first click only selects.
            this.OnSelected(go);

            //还原上一张操作牌
            if (this.mLastOptCard) this.mLastOptCard.OptStatus(false);

            //设置本次操作牌
            this.mLastOptCard = mj;
        }

        /// <summary>
        /// 拖拽开始回调
        /// </summary>
        /// <param name="go"></param>
        private void OnDragStart(GameObject go)
        {
            MahJong mj = go.GetComponent<MahJong>();

            //还原上一张操作牌
            if (this.mLastOptCard) this.mLastOptCard.OptStatus(false);
            // Cleared so that a later click on the previously selected tile selects it again
            // instead of playing it.
            this.mLastOptCard = null;

            mj.OptStatus(true);

            this.mPressStartPos = go.transform.localPosition;
        }

        /// <summary>
        /// 拖拽结束回调
        /// </summary>
        /// <param name="go"></param>
        private void OnDragEnd(GameObject go)
        {           
            MahJong mj = go.GetComponent<MahJong>();
            float dis = Vector3.Distance(this.mPressStartPos, go.transform.localPosition);
            // Example: start y 0, released at y 120 gives 120 > 100, so the tile is played; at
            // exactly 100 it is not.
            if (dis > cardDragDis) this.PutCard(mj);
            mj.OptStatus(false);           
        }

        /// <summary>
        /// 拖拽牌
        /// </summary>
        /// <param name="go"></param>
        /// <param name="delta"></param>
        private void OnCardDrag(GameObject go, Vector2 delta)
        {
            this.mDragDelta = delta;
            // The Vector2 delta converts with z = 0, so only x and y move.
            go.transform.localPosition += this.mDragDelta;        
        }

        /// <summary>
        /// 点击 Shade 取消所选牌
        /// </summary>
        /// <param name="go"></param>
        private void OnShadeClick(GameObject go)
        {
            if (this.mLastOptCard)
            {
                this.mLastOptCard.OptStatus(false);
                this.mLastOptCard = null;
            }
        }

        /// <summary>
        /// 选中牌
        /// </summary>
        /// <param name="go"></param>
        private void OnSelected(GameObject go)
        {
            //向上偏移 cardOptedDis
            Vector3 pos = new Vector3(go.transform.localPosition.x, cardOptedDis, go.transform.localPosition.z);
            // Only y is replaced, so every selected tile sits at the same height cardOptedDis; x
            // and z keep their values.
            go.transform.localPosition = pos;

            Util.CallMethod("GameManager", "OnSelectedCard", go);
        }

        /// <summary>
        /// 出牌
        /// </summary>
        /// <param name="mj"></param>
        private void PutCard(MahJong mj)
        {
            mj.gameObject.SetActive(false);

            // The tile is hidden before GameManager is told which value was played.
            Util.CallMethod("GameManager", "PutCard", mj.value);
        }
    }
}
