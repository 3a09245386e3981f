namespace XLMahJong.Game
{
    /// <summary>
    /// A tile's value and the position (seat or slot) it belongs to.
    /// </summary>
    public class XueLiuMJValue
    {
        public byte value;
        public byte position;

        public XueLiuMJValue(byte value, byte position)
        {
            this.value = value;
            this.position = position;
        }
    }
}
