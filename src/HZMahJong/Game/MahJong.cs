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
        /// Shows the value and sets whether the tile takes input.
        /// </summary>
        public void SetValue(byte value, bool isEnable)
        {
            SetValue(value);
            SetBoxEnable(isEnable);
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
