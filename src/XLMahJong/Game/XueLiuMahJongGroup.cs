using System.Collections.Generic;
using UnityEngine;

namespace XLMahJong.Game
{
    /// <summary>
    /// The tile view of one meld: its tiles (children, in order), the values they show, where the
    /// meld came from, and whether it is concealed (faces down).
    /// </summary>
    public class XueLiuMahJongGroup : MonoBehaviour
    {
        public XueLiuMahJong[] mjs;
        public List<byte> values = new List<byte>();
        public GroupDirection dir = GroupDirection.None;
        public bool isAn;

        void Awake()
        {
            List<XueLiuMahJong> list = new List<XueLiuMahJong>();
            foreach (Transform child in transform)
            {
                XueLiuMahJong mj = child.GetComponent<XueLiuMahJong>();
                if (mj != null)
                {
                    list.Add(mj);
                }
            }
            mjs = list.ToArray();
        }
    }
}
