using System.Collections.Generic;
using UnityEngine;

namespace HZMahJong.Game
{
    /// <summary>
    /// The tile view of one meld: its MahJong tiles (children, in order), the values they show,
    /// where the meld came from, and whether it is concealed (faces down).
    /// </summary>
    public class MahJongGroup : MonoBehaviour
    {
        public MahJong[] mjs;
        public List<byte> values = new List<byte>();
        public GroupDirection dir = GroupDirection.None;
        public bool isAn;

        void Awake()
        {
            List<MahJong> list = new List<MahJong>();
            foreach (Transform child in transform)
            {
                MahJong mj = child.GetComponent<MahJong>();
                if (mj != null)
                {
                    list.Add(mj);
                }
            }
            mjs = list.ToArray();
        }
    }
}
