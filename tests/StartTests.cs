using LuaFramework;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void LuaReachesAWrappedClassThroughMainAndLuaBinder()
    {
        Game.Start(@"function Main()
            LoadProgress.Instance:Open(true, 0)
            LoadProgress.Instance:ShowProgress('loading', 0.5)
        end");
        Transform screen = Game.Root.transform.Find("LoadProgress(Clone)");
        Assert.Equal("50%", screen.Find("progressbar/progress").GetComponent<UILabel>().text);
        Assert.Equal("loading", screen.Find("progressbar/msg").GetComponent<UILabel>().text);
        Assert.Equal(0.5f, screen.Find("progressbar").GetComponent<UITexture>().fillAmount);
    }

    [Fact]
    public void ACSharpExceptionInAWrappedCallIsALuaErrorThatPcallCatches()
    {
        Game.Start(@"function Main()
            ok, err = pcall(InvokeManager.Get, nil)
            ok2, err2 = pcall(LoadProgress.Open, LoadProgress.Instance, 'yes', 0)
        end");
        Assert.Equal(false, Main.lua["ok"]);
        Assert.Contains("Object reference not set", (string)Main.lua["err"]);
        Assert.Equal(false, Main.lua["ok2"]);
        Assert.Contains("bad argument #2 (boolean expected, got string)", (string)Main.lua["err2"]);
    }

    [Fact]
    public void LuaBinderRegistersEveryWrapWithMembersStaticsMetamethodsAndBases()
    {
        Game.Start(@"function Main()
            classes = { InvokeManager, LoadProgress, ThreadEvent, NotiData, HZMahJong.Game.MahJong,
                HZMahJong.Game.MahJongHandler, XLMahJong.Game.XueLiuMahJongHandler, qualaRix.ClientSocket,
                qualaRix.Data.DataBase, qualaRix.Net.ClientNetWork, qualaRix.Net.ClientShortNetWork,
                LuaFramework.SoundManager, LuaFramework.ThreadManager }
            a = InvokeManager.Get(gameObject)
            short = qualaRix.Net.ClientShortNetWork.InIt('S')
            other = qualaRix.Net.ClientShortNetWork.InIt('T')
            qualaRix.Net.ClientNetWork.reciveTimesout = 4
            a.isPause = true
        end");
        Assert.Equal(13.0, Main.lua.GetTable("classes").Length);
        Main.lua.DoString(@"
            same = a == InvokeManager.Get(gameObject)
            differ = short == other
            name = short.moduleName
            text = tostring(a)
            static = qualaRix.Net.ClientShortNetWork.reciveTimesout
            ok1, readOnly = pcall(function() LoadProgress.Instance = nil end)
            ok2, missing = pcall(function() a.nothing = 1 end)
            ok3, overload = pcall(function() a:CancelInvokeMethod(1, 2) end)
            ok4, count = pcall(function() a:InvokeMethod() end)");
        Assert.Equal(true, Main.lua["same"]);
        Assert.Equal(false, Main.lua["differ"]);
        Assert.Equal("S", Main.lua["name"]);
        Assert.Equal("Main (InvokeManager)", Main.lua["text"]);
        Assert.Equal(4.0, Main.lua["static"]);
        Assert.Equal(4f, qualaRix.Net.ClientNetWork.reciveTimesout);
        Assert.True(((InvokeManager)Main.lua["a"]).isPause);
        Assert.Contains("read-only", (string)Main.lua["readOnly"]);
        Assert.Contains("does not exist", (string)Main.lua["missing"]);
        Assert.Contains("invalid arguments to method: InvokeManager.CancelInvokeMethod", (string)Main.lua["overload"]);
        Assert.Contains("no overload for method takes '1' arguments", (string)Main.lua["count"]);
        qualaRix.Net.ClientNetWork.reciveTimesout = 15;
    }
}
