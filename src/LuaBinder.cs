/*
 * Registers every wrapped class with the Lua state in a single pass, placing each one inside the
 * module tables opened around it. BeginModule and EndModule calls nest and must balance. A
 * Register call moved outside its pair would expose its class under a different Lua path.
 */
using LuaInterface;

/// <summary>
/// Registers every wrap in its module: classes of the global namespace at the top level,
/// qualaRix.Net.ClientNetWork as qualaRix.Net.ClientNetWork, and so on.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        // The null module is the root, and its EndModule is the last call.
        L.BeginModule(null);
        InvokeManagerWrap.Register(L);
        LoadProgressWrap.Register(L);
        AlertWrap.Register(L);
        URLLoadManagerWrap.Register(L);
        L.BeginModule("UnityEngine");
        UnityEngine_WWWWrap.Register(L);
        L.EndModule();
        L.BeginModule("HZMahJong");
        L.BeginModule("Game");
        HZMahJong_Game_MahJongWrap.Register(L);
        HZMahJong_Game_MahJongHandlerWrap.Register(L);
        L.EndModule();
        L.EndModule();
        ThreadEventWrap.Register(L);
        NotiDataWrap.Register(L);
        L.BeginModule("LuaFramework");
        LuaFramework_SoundManagerWrap.Register(L);
        LuaFramework_ThreadManagerWrap.Register(L);
        L.EndModule();
        L.BeginModule("XLMahJong");
        L.BeginModule("Game");
        XLMahJong_Game_XueLiuMahJongHandlerWrap.Register(L);
        L.EndModule();
        L.EndModule();
        // ClientSocket is registered directly under qualaRix, before the Data and Net submodules
        // open.
        L.BeginModule("qualaRix");
        qualaRix_ClientSocketWrap.Register(L);
        L.BeginModule("Data");
        qualaRix_Data_DataBaseWrap.Register(L);
        L.EndModule();
        L.BeginModule("Net");
        qualaRix_Net_ClientNetWorkWrap.Register(L);
        qualaRix_Net_ClientShortNetWorkWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }
}
