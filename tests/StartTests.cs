/*
 * Checks the Lua bridge itself: scripts run by Game.Start reach wrapped C# classes through the
 * names the binder registers, and results are read back through Main.lua. Lua numbers come back as
 * doubles, so counts and lengths are compared as 4.0 or 13.0. Statics and the shared Lua state
 * outlive a test, so anything changed globally is put back before returning.
 */
using System;
using System.Runtime.CompilerServices;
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
        // Open creates LoadProgress(Clone) under Game.Root. ShowProgress turns 0.5 into the label
        // 50% and sets the bar's fillAmount.
        Transform screen = Game.Root.transform.Find("LoadProgress(Clone)");
        Assert.Equal("50%", screen.Find("progressbar/progress").GetComponent<UILabel>().text);
        Assert.Equal("loading", screen.Find("progressbar/msg").GetComponent<UILabel>().text);
        Assert.Equal(0.5f, screen.Find("progressbar").GetComponent<UITexture>().fillAmount);
    }

    [Fact]
    public void ACSharpExceptionInAWrappedCallIsALuaErrorThatPcallCatches()
    {
        // pcall receives each error as a message. Get(nil) surfaces the null reference text. A
        // string passed to Open's boolean parameter is argument #2 because the instance counts as
        // #1.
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
        // Thirteen entries means each listed name gave a value.
        Assert.Equal(13.0, Main.lua.GetTable("classes").Length);
        // Get on the same GameObject yields an equal userdata, while two InIt calls give different
        // objects.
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
        // tostring uses the object's own ToString, which names the Main GameObject and the
        // component type.
        Assert.Equal("Main (InvokeManager)", Main.lua["text"]);
        // Set through ClientNetWork, the static reads 4 through ClientShortNetWork as well, and 4f
        // on the C# side.
        Assert.Equal(4.0, Main.lua["static"]);
        Assert.Equal(4f, qualaRix.Net.ClientNetWork.reciveTimesout);
        Assert.True(((InvokeManager)Main.lua["a"]).isPause);
        Assert.Contains("read-only", (string)Main.lua["readOnly"]);
        Assert.Contains("does not exist", (string)Main.lua["missing"]);
        Assert.Contains("invalid arguments to method: InvokeManager.CancelInvokeMethod", (string)Main.lua["overload"]);
        // InvokeMethod called with no arguments still passes the instance, so the binder sees one
        // argument.
        Assert.Contains("no overload for method takes '1' arguments", (string)Main.lua["count"]);
        // The static outlives this method, so it is set back to 15 here.
        qualaRix.Net.ClientNetWork.reciveTimesout = 15;
    }

    /// <summary>
    /// NoInlining keeps the strong reference from Main.lua inside this frame. Once it returns,
    /// nothing in the calling method holds the object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static WeakReference Held(string name)
    {
        return new WeakReference(Main.lua[name]);
    }

    [Fact]
    public void LuaCallsSurviveADotNetCollectAndAnObjectLuaDroppedIsReleased()
    {
        GameObject main = Game.Start(@"function Make() kept = qualaRix.Data.DataBase.New() kept:WriteInt(1) return kept.len end");
        // Make runs once, then the .NET heap is collected. The second call still returns len 4
        // from one WriteInt, so the Lua function and class survived.
        Game.Lua("_G", "Make");
        GC.Collect();
        GC.WaitForPendingFinalizers();
        Assert.Equal(4.0, Game.Lua("_G", "Make")[0]);
        WeakReference dropped = Held("kept");
        // Lua drops its only reference and collects, after which the .NET collection can free the
        // object.
        Main.lua.DoString("kept = nil collectgarbage('collect')");
        GC.Collect();
        GC.WaitForPendingFinalizers();
        Assert.False(dropped.IsAlive);
        // Pushed again after Lua let it go, an object gets a new userdata that works.
        InvokeManager a = InvokeManager.Get(main);
        Main.lua["a"] = a;
        // Setting a to nil and collecting in Lua removes the first userdata for a before it is
        // pushed again.
        Main.lua.DoString("a = nil collectgarbage('collect')");
        Main.lua["a"] = a;
        Main.lua.DoString("same = a == InvokeManager.Get(gameObject) text = tostring(a)");
        Assert.Equal(true, Main.lua["same"]);
        Assert.Equal("Main (InvokeManager)", Main.lua["text"]);
    }

    [Fact]
    public void ClassTablesCompareAsTablesAndObjectParametersTakeAnyLuaValue()
    {
        // WriteByte gets the string '200', which is converted to the number 200. WriteULong(-1)
        // reads back through ReadULong as -1.
        Game.Start(@"function Main()
            local db = qualaRix.Data.DataBase.New()
            sameClass = getmetatable(db) == qualaRix.Data.DataBase
            otherClass = qualaRix.Net.ClientNetWork == qualaRix.Data.DataBase
            db:WriteByte('200')
            db:WriteLong(math.maxinteger - 2)
            db:WriteULong(-1)
            local rd = qualaRix.Data.DataBase.New(db.data, 0, db.len)
            byte, long, ulong = rd:ReadByte(), rd:ReadLong(), rd:ReadULong()
            longType = math.type(long)
        end");
        Assert.Equal(true, Main.lua["sameClass"]);
        Assert.Equal(false, Main.lua["otherClass"]);
        Assert.Equal(200.0, Main.lua["byte"]);
        // Compared in Lua because maxinteger - 2 is not exact as a double. longType confirms the
        // value stayed an integer.
        Main.lua.DoString("longOk = long == math.maxinteger - 2 and ulong == -1");
        Assert.Equal(true, Main.lua["longOk"]);
        Assert.Equal("integer", Main.lua["longType"]);
    }
}
