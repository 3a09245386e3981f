/*
 * Option values for XLMahJong.Game: assign by value or by count, group direction, and Normal or
 * MingPai mode.
 */
namespace XLMahJong.Game
{
    public enum AssignMode
    {
        SetValue = 0,
        SetCount = 1,
    }

    public enum GroupDirection
    {
        None = 0,
        ToLeft = 1,
        ToRight = 2,
        ToTop = 3,
    }

    public enum MahJongMode
    {
        Normal = 0,
        MingPai = 1,
    }
}
