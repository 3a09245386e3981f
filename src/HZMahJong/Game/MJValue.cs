namespace HZMahJong.Game
{
    /// <summary>
    /// A hand tile's data: its value and the column (position) it is in.
    /// </summary>
    public class MJValue
    {
        public byte value;
        public byte position;

        public MJValue(byte value, byte position)
        {
            this.value = value;
            this.position = position;
        }
    }
}
