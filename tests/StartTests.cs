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
}
