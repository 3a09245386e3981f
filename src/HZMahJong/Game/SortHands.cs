using System.Collections.Generic;

namespace HZMahJong.Game
{
    public class SortHands
    {
        /// <summary>
        /// The values in the order a hand is shown: ascending, equal values side by side. The list
        /// given is left as it was.
        /// </summary>
        public List<byte> SortHandPais(List<byte> values)
        {
            List<byte> sorted = new List<byte>(values);
            sorted.Sort();
            return sorted;
        }
    }
}
