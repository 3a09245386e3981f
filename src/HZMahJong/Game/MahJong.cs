using UnityEngine;
using SelneZa.HuaPai;

namespace HZMahJong.Game
{
    /// <summary>
    /// A tile of the HZ table: a HuaPai whose direction arrow (dir) can be shown and turned.
    /// </summary>
    public class MahJong : HuaPai
    {
        /// <summary>
        /// Shows the tile with its value, face up or (isShow false) face down.
        /// </summary>
        public void SetValue(byte value, bool isShow)
        {
            SetValue(value);
            Transform face = transform.Find("value");
            if (face)
            {
                face.gameObject.SetActive(isShow);
            }
        }

        /// <summary>
        /// Shows the arrow turned to the given side (top 0, left 90, right -90 degrees); None or
        /// false hides it.
        /// </summary>
        public void SetDirection(bool isShow, GroupDirection dir)
        {
            if (!dirFlag)
            {
                return;
            }
            dirFlag.gameObject.SetActive(isShow && dir != GroupDirection.None);
            float angle = dir == GroupDirection.ToLeft ? 90f : dir == GroupDirection.ToRight ? -90f : 0f;
            dirFlag.localRotation = Quaternion.Euler(new Vector3(0f, 0f, angle));
        }
    }
}
