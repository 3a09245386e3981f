using SelneZa.HuaPai;

namespace XLMahJong.Game
{
    /// <summary>
    /// A tile of the XueLiu table.
    /// </summary>
    public class XueLiuMahJong : HuaPai
    {
    }
}
