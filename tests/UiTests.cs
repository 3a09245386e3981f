/*
 * Drives the UI classes and InvokeManager the way game code would, finding clones under Game.Root
 * by path and advancing time. Click sends OnClick as a button press would, then runs a frame so
 * queued boxes and destroyed objects settle before the next check. Timing is checked by advancing
 * just short of and just past each boundary.
 */
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

public class UiTests
{
    /// <summary>
    /// Returns null when nothing is at the path, so a check can assert an object is gone.
    /// </summary>
    static GameObject Child(string path)
    {
        Transform t = Game.Root.transform.Find(path);
        return t == null ? null : t.gameObject;
    }

    static void Click(string path)
    {
        Child(path).SendMessage("OnClick");
        // Destroyed objects leave at the end of a frame, so this frame removes closed boxes before
        // the checks.
        EngineLoop.Frame(0.02f);
    }

    [Fact]
    public void AlertShowsOneBoxAtATimeWithLuaAndCSharpCallbacks()
    {
        Game.Start("clicks = {} function OnYes() clicks[#clicks + 1] = 'lua yes' end function Clicks() return table.concat(clicks, ',') end");
        List<string> log = new List<string>();
        LuaFunction yes = Main.lua.GetFunction("OnYes");
        // An empty message shows nothing and returns null.
        Assert.Null(Alert.Instance.Show("", 0, yes, (LuaFunction)null));
        Assert.NotNull(Alert.Instance.Show("first", 0, yes, (LuaFunction)null));
        // A Show while a box is up returns null and waits in line. Type 0 shows only btnOk, while
        // YesNo shows btnNo instead.
        Assert.Null(Alert.Instance.Show("second", AlertType.YesNo, () => log.Add("c# yes"), () => log.Add("c# no")));
        Assert.Equal("first", Child("Alert(Clone)/bg/message").GetComponent<UILabel>().text);
        Assert.True(Child("Alert(Clone)/bg/btnOk").activeSelf);
        Assert.False(Child("Alert(Clone)/bg/btnYes").activeSelf);

        // OK runs the Lua callback, and the waiting box takes its place.
        Click("Alert(Clone)/bg/btnOk");
        Assert.Equal("lua yes", Game.Lua("_G", "Clicks")[0]);
        Assert.Equal("second", Child("Alert(Clone)/bg/message").GetComponent<UILabel>().text);
        Assert.False(Child("Alert(Clone)/bg/btnOk").activeSelf);
        Assert.True(Child("Alert(Clone)/bg/btnNo").activeSelf);

        // No runs only the C# no callback. With nothing queued, the box is removed and the Lua
        // entries stay unchanged.
        Click("Alert(Clone)/bg/btnNo");
        Assert.Equal(new[] { "c# no" }, log);
        Assert.Null(Child("Alert(Clone)"));
        Assert.Equal("lua yes", Game.Lua("_G", "Clicks")[0]);
    }

    [Fact]
    public void DialogSlidesInStaysSlidesOutAndTheQueuedOneFollows()
    {
        Game.Start("");
        GameObject first = Dialog.Instance.Show("hello");
        // The second dialog is queued behind the first.
        Assert.Null(Dialog.Instance.Show("next"));
        Assert.Equal(60, first.transform.Find("bask").GetComponent<UISprite>().height);
        // The dialog starts at y 380 and is at 320 by 0.55 s. It holds there at 1.45 s and is gone
        // by 2.15 s, when next shows.
        Assert.Equal(380f, first.transform.localPosition.y);
        Game.Advance(0.55f);
        Assert.Equal(320f, first.transform.localPosition.y);
        Game.Advance(0.9f);
        Assert.Equal(320f, first.transform.localPosition.y);
        Game.Advance(0.7f);
        // Unity's == reports a destroyed object as null.
        Assert.True(first == null);
        Assert.Equal("next", Child("Dialog(Clone)/message").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ADialogSlidesOutFromTheFrameAfterItsSlideInEnds()
    {
        Game.Start("");
        GameObject first = Dialog.Instance.Show("one");
        Dialog.Instance.Show("two");
        // Nineteen frames of 0.1 s (1.9 s) leave the first dialog in place. The twentieth frame,
        // at 2.0 s, removes it, and the queued dialog starts at y 380.
        for (int i = 0; i < 19; i++) EngineLoop.Frame(0.1f);
        Assert.False(first == null);
        EngineLoop.Frame(0.1f);
        Assert.True(first == null);
        Assert.Equal(380f, Child("Dialog(Clone)").transform.localPosition.y);
    }

    [Fact]
    public void LuaShowsAnAlertAndReadsAnHttpReplyThroughTheWraps()
    {
        HttpServer server = new HttpServer();
        server.Files["/hi"] = "你好";
        Game.Start(Game.Log + @"function Main()
            Alert.Instance:Show('quit?', 1, function() add('yes') end, function() add('no') end)
            URLLoadManager.Instance:Load({ Url = '" + server.Url + @"hi', Complete = function(www) add(www.text) end })
        end");
        Assert.Equal("quit?", Child("Alert(Clone)/bg/message").GetComponent<UILabel>().text);
        Click("Alert(Clone)/bg/btnNo");
        // Both entries must arrive in this order: no from the click, then the reply text.
        Assert.True(EngineLoop.RunUntil(() => (string)Game.Lua("_G", "Log")[0] == "no,你好", 5));
    }

    [Fact]
    public void LoadProgressFromLuaShowsMessageProgressAndDiceThenClosesEvenByItself()
    {
        Game.Start(@"function Main()
            lp = LoadProgress.Instance
            lp:Open(true, 0)
            lp:ShowMessage('hi')
        end");
        Assert.Equal("hi", Child("LoadProgress(Clone)/message").GetComponent<UILabel>().text);
        // ShowMessage hides the progress bar. ShowProgress with one argument shows it as 53% and
        // hides the message.
        Assert.False(Child("LoadProgress(Clone)/progressbar").activeSelf);
        Main.lua.DoString("lp:ShowProgress(0.53) lp:ChangeShaiziState(false)");
        Assert.Equal("53%", Child("LoadProgress(Clone)/progressbar/progress").GetComponent<UILabel>().text);
        Assert.False(Child("LoadProgress(Clone)/message").activeSelf);
        Assert.False(Child("LoadProgress(Clone)/load_shaizi").activeSelf);
        // Close needs a frame before the clone is gone.
        Main.lua.DoString("lp:Close()");
        EngineLoop.Frame(0.02f);
        Assert.Null(Child("LoadProgress(Clone)"));

        // Open(false, 1) hides the background and closes on its own: still there at 0.9 s, gone at
        // 1.1 s.
        Main.lua.DoString("lp:Open(false, 1)");
        Assert.False(Child("LoadProgress(Clone)/bg").activeSelf);
        Game.Advance(0.9f);
        Assert.NotNull(Child("LoadProgress(Clone)"));
        Game.Advance(0.2f);
        Assert.Null(Child("LoadProgress(Clone)"));
    }

    [Fact]
    public void InvokeManagerRunsDelayedLuaCallsEarliestFirstAndCancels()
    {
        // InvokeMethod keeps a's first delay of 1 and ignores 0.2. InvokeMethodOverride replaces
        // b's 0.5 with 0.3 and d's 0.1 with 0.7. c is cancelled, and the second InvokeAction, made
        // while the first is pending, never runs.
        Game.Start(Game.Log + @"function Main()
            im = InvokeManager.Get(gameObject)
            local a, b, c = function() add('a') end, function() add('b') end, function() add('c') end
            im:InvokeMethod(a, 1)
            im:InvokeMethod(a, 0.2)
            im:InvokeMethodOverride(b, 0.5)
            im:InvokeMethodOverride(b, 0.3)
            local d = function() add('d') end
            im:InvokeMethodOverride(d, 0.1)
            im:InvokeMethodOverride(d, 0.7)
            im:InvokeMethod(c, 0.6)
            im:CancelInvokeMethod(c)
            im:InvokeAction(function() add('action') end, 0.4)
            im:InvokeAction(function() add('dropped') end, 0.1)
        end");
        // The timeline is b at 0.3, action at 0.4, d at 0.7 and a at 1.0. So 0.35 s shows b, 0.75
        // s adds action and d, and 1.15 s adds a.
        Game.Advance(0.35f);
        Assert.Equal("b", Game.Lua("_G", "Log")[0]);
        Game.Advance(0.4f);
        Assert.Equal("b,action,d", Game.Lua("_G", "Log")[0]);
        Game.Advance(0.4f);
        Assert.Equal("b,action,d,a", Game.Lua("_G", "Log")[0]);
        // CancelInvokeMethod with no argument drops every pending call, so e never runs.
        Main.lua.DoString("im:InvokeMethod(function() add('e') end, 0.2) im:CancelInvokeMethod()");
        Game.Advance(0.5f);
        Assert.Equal("b,action,d,a", Game.Lua("_G", "Log")[0]);
    }

    [Fact]
    public void InvokeManagerRepeatsALuaCallSkippingTicksWhilePaused()
    {
        // The first call fires at 0.1, then every 0.2, giving three entries by 0.52 s. The second
        // InvokeRepeatingMethod has no effect, since other is never logged.
        Game.Start(Game.Log + @"function Main()
            im = InvokeManager.Get(gameObject)
            im:InvokeRepeatingMethod(function() add('r') end, 0.1, 0.2)
            im:InvokeRepeatingMethod(function() add('other') end, 0.1, 0.1)
        end");
        Game.Advance(0.52f, 0.02f);
        Assert.Equal("r,r,r", Game.Lua("_G", "Log")[0]);
        Main.lua.DoString("im.isPause = true");
        Game.Advance(0.4f, 0.02f);
        Main.lua.DoString("assert(im.isPause) im.isPause = false");
        Game.Advance(0.2f, 0.02f);
        // Ticks falling while paused are skipped, not saved up: after 0.4 s paused and 0.2 s more,
        // only one r is added.
        Assert.Equal("r,r,r,r", Game.Lua("_G", "Log")[0]);
        // Cancelling stops the repetition for good.
        Main.lua.DoString("im:CancelInvokeRepeatingMethod()");
        Game.Advance(0.5f, 0.02f);
        Assert.Equal("r,r,r,r", Game.Lua("_G", "Log")[0]);
    }
}
