/*
 * Exercises XueLiuMahJongHandler from Lua on a seat built over Main's transform, then reads the
 * outcome from the tile rows under that transform. StartSeat deals a fixed hand. Run executes Lua
 * and then one frame so layout and destroyed tiles settle. Row prints a row as text, so each check
 * is one string compare. Tile numbers are the handler's own values, passed as byte strings or
 * numbers.
 */
using System.Collections.Generic;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

public class XLHandTests
{
    /// <summary>
    /// The Main object of the latest Game.Start, under which the handler lays out its rows.
    /// </summary>
    static GameObject main;

    /// <summary>The start with a seat made from Lua over Main's transform, dealt 1 1 5 18 19 20 41.</summary>
    static void StartSeat(string lua = "")
    {
        // SetValues takes the tiles as a byte string, and the hand shows them sorted.
        main = Game.Start(@"function Main()
            h = XLMahJong.Game.XueLiuMahJongHandler.New(transform)
            h:SetValues(string.char(20, 5, 1, 18, 1, 41, 19))
        end " + lua);
    }

    static void Run(string lua)
    {
        Main.lua.DoString(lua);
        // A frame lets destroyed tiles leave before Row walks the children.
        EngineLoop.Frame(0.02f);
    }

    /// <summary>The row's tiles: face values ("-" face down, "x" hidden), with "*" for a flag and "^" when raised.</summary>
    static string Row(string name)
    {
        Transform row = main.transform.Find(name);
        // A row not created yet prints as empty.
        if (row == null) return "";
        List<string> tiles = new List<string>();
        foreach (Transform t in row)
        {
            string face = !t.gameObject.activeSelf ? "x" : t.Find("value").gameObject.activeSelf ? t.Find("value").GetComponent<UISprite>().spriteName : "-";
            // A tile counts as raised when its localPosition.y is above 0.
            tiles.Add(face + (t.Find("flag").gameObject.activeSelf ? "*" : "") + (t.localPosition.y > 0 ? "^" : ""));
        }
        return string.Join(" ", tiles);
    }

    [Fact]
    public void ADealtHandIsSortedAndATileRemoved()
    {
        StartSeat();
        Assert.Equal("1 1 5 18 19 20 41", Row("Hand"));
        // An added tile goes to the end unsorted, set apart at x 580.
        Run("h:AddHandleValue(2)");
        Assert.Equal("1 1 5 18 19 20 41 2", Row("Hand"));
        Assert.Equal(580f, main.transform.Find("Hand").Cast<Transform>().Last().localPosition.x);
        // RemoveHandleValue takes out 5 and the added 2, leaving count 6.
        Run("h:RemoveHandleValue(5, 2) n = h.count");
        Assert.Equal("1 1 18 19 20 41", Row("Hand"));
        Assert.Equal(6.0, Main.lua["n"]);
    }

    [Fact]
    public void MeldsAreShownAndAKongFromTheHandTakesItsTiles()
    {
        StartSeat();
        // After CheckOwnGangPais(1), the hand drops from two 1s to one, and the first group's
        // fourth tile shows 1.
        Run("h:SetPeng(1, 2) h:SetAnGang(7) h:CheckOwnGangPais(1)");
        Transform[] groups = main.transform.Cast<Transform>().Where(t => t.name.StartsWith("XueLiuMahJongGroup")).ToArray();
        Assert.Equal(2, groups.Length);
        Assert.Equal("1", groups[0].Find("mj3/value").GetComponent<UISprite>().spriteName);
        Assert.True(groups[0].Find("mj0/dir").gameObject.activeSelf);
        // The concealed kong's tiles show no face until DisplayAnGang reveals one.
        Assert.False(groups[1].Find("mj0/value").gameObject.activeSelf);
        Assert.Equal("1 5 18 19 20 41", Row("Hand"));
        Run("h:DisplayAnGang()");
        Assert.Equal("7", groups[1].Find("mj2/value").GetComponent<UISprite>().spriteName);
        Assert.True(groups[1].Find("mj2/value").gameObject.activeSelf);
    }

    [Fact]
    public void ThreeTilesAreExchanged()
    {
        StartSeat();
        // Only three tiles can be picked, so 41 is not raised. GetSelectHuanPai returns the picks
        // as the characters 18, 19 and 20.
        Run("h:HuanPaiSelect(18, 19, 20, 41) sel = h:GetSelectHuanPai() same = h:CompareHuanPaiValues(18, 20) mixed = h:CompareHuanPaiValues(1, 41)");
        Assert.Equal("\u0012\u0013\u0014", Main.lua["sel"]);
        Assert.Equal(true, Main.lua["same"]);
        Assert.Equal(false, Main.lua["mixed"]);
        Assert.Equal("1 1 5 18^ 19^ 20^ 41", Row("Hand"));
        // Unpicking 19 makes room for 41.
        Run("h:ClearSelectHuanPai(19) h:HuanPaiSelect(41)");
        Assert.Equal("1 1 5 18^ 19 20^ 41^", Row("Hand"));
        // Removing takes the three picks out of the hand into the Huan row, face down.
        Run("h:RemoveSelectedHuanPai()");
        Assert.Equal("1 1 5 19", Row("Hand"));
        Assert.Equal("- - -", Row("Huan"));
        Run("h:HideSelectHuanPai(20) h:ShowSelectHuanPai()");
        Assert.Equal("18 20 41", Row("Huan"));
        // HuanPaiSetValue shows the received tiles. RevertHuanPai then puts them into the hand
        // sorted and removes the row.
        Run("h:HuanPaiSetValue(string.char(33, 34, 35))");
        Assert.Equal("33 34 35", Row("Huan"));
        Run("h:RevertHuanPai(string.char(33, 34, 35))");
        Assert.Equal("1 1 5 19 33 34 35", Row("Hand"));
        Assert.Equal("", Row("Huan"));
    }

    [Fact]
    public void WaitingTilesAreFlaggedListedAndCleared()
    {
        StartSeat();
        // 5 and 41 get flags in the hand. SetUserTingPaiBtn is true for flagged 41 and false for
        // unflagged 1.
        Run("h:SetWaitTingPais(5) h:AddToWaitTingPais(41) can = h:SetUserTingPaiBtn(41) cannot = h:SetUserTingPaiBtn(1) h:AddToTingPais(3, 2, 1, 0) h:NewAddTingPais(6, 1)");
        Assert.Equal("1 1 5* 18 19 20 41*", Row("Hand"));
        Assert.Equal(true, Main.lua["can"]);
        Assert.Equal(false, Main.lua["cannot"]);
        Assert.Equal("3 6", Row("Ting"));
        // Pressing an unflagged tile hides the Ting row, and pressing a flagged one shows it.
        Run("h:OnPressMJOrTingBtn(1, false)");
        Assert.False(main.transform.Find("Ting").gameObject.activeSelf);
        Run("h:OnPressMJOrTingBtn(5, false)");
        Assert.True(main.transform.Find("Ting").gameObject.activeSelf);
        Run("h:ClearWaitTingPais() h:NewClearTingPai()");
        Assert.Equal("1 1 5 18 19 20 41", Row("Hand"));
        Assert.Equal("", Row("Ting"));
    }

    [Fact]
    public void AWinTileAndZimoAreShown()
    {
        StartSeat();
        // Zimo(2) moves the drawn 2 out of the hand, after the win tile 20, which stays in the
        // hand.
        Run("h:AddHandleValue(2) pos = h:SetHuCard(20) zimo = h:Zimo(2) h:SetUersHuPaiScore(8)");
        Assert.Equal("20 2", Row("HuPais"));
        Assert.Equal("1 1 5 18 19 20 41", Row("Hand"));
        Assert.Equal(80.0, ((LuaInterface.LuaTable)Main.lua["zimo"])["x"]);
        // Above the pool's three lines (200 to 400).
        Assert.Equal(500.0, ((LuaInterface.LuaTable)Main.lua["pos"])["y"]);
        Assert.Equal("8", main.transform.Find("HuPais").GetComponent<UILabel>().text);
        Run("h:ResetHuPaiList()");
        Assert.Equal("", Row("HuPais"));
        Assert.Equal("", main.transform.Find("HuPais").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ThePoolShowsItsLastTileAndGivesItUp()
    {
        StartSeat();
        // SetPoolLast adds 18 flagged and raised. With ten tiles already laid, its position is x
        // 0, y 300.
        Run("h:SetPool(string.char(1, 2, 3, 4, 5, 6, 7, 8, 9, 17)) h:SetPoolLast(18) last = h:GetLastPoolPos()");
        Assert.Equal("1 2 3 4 5 6 7 8 9 17 18*^", Row("Pool"));
        LuaInterface.LuaTable last = (LuaInterface.LuaTable)Main.lua["last"];
        Assert.Equal(0.0, last["x"]);
        Assert.Equal(300.0, last["y"]);
        // RemovePool takes the last tile back out, and SelectInPool flags 3.
        Run("h:RemovePool() h:SelectInPool(3)");
        Assert.Equal("1 2 3* 4 5 6 7 8 9 17", Row("Pool"));
    }

    [Fact]
    public void AnotherSeatOpensItsHandFromALuaTable()
    {
        // A seat with no values: SetHandleCount lays four face-down tiles.
        main = Game.Start(@"function Main()
            other = XLMahJong.Game.XueLiuMahJongHandler.New(transform)
            other:SetHandleCount(4)
        end");
        Assert.Equal("- - - -", Row("Hand"));
        Run("other:AddHandleValue(0)");
        // The four tiles end at x 240, and the added one sits 100 beyond, at 340.
        Assert.Equal(340f, main.transform.Find("Hand").Cast<Transform>().Last().localPosition.x);
        Run("other:RemoveHandleValue(0)");
        Assert.Equal(240f, main.transform.Find("Hand").Cast<Transform>().Last().localPosition.x);
        // The shown hand is sorted, and the row moves down to y -60.
        Run("other:SetMingPaiByLuatable({ 9, 3, 3, 24 }) other:DisplayMingPai()");
        Assert.Equal("3 3 9 24", Row("Hand"));
        Assert.Equal(-60f, main.transform.Find("Hand").localPosition.y);
    }

    [Fact]
    public void TheExchangeTakesTheDrawnTileAlongAndEndsTheSelection()
    {
        StartSeat();
        // The drawn 3 can be picked and leaves with 1 and 5, so count falls from 8 to 5.
        Run("h:AddHandleValue(3) h:HuanPaiSelect(1, 3, 5) h:RemoveSelectedHuanPai() n = h.count");
        Assert.Equal("1 18 19 20 41", Row("Hand"));
        Assert.Equal(5.0, Main.lua["n"]);
        Run("h:HuanPaiSelect(18)");
        Assert.Equal("1 18^ 19 20 41", Row("Hand"));
        // ResetDiference lowers the pick made after the exchange.
        Run("h:ResetDiference()");
        Assert.Equal("1 18 19 20 41", Row("Hand"));
    }

    [Fact]
    public void WaitingTilesShowHowManyAreLeftAndLoseOnlyTheirOwnFlags()
    {
        StartSeat();
        // SubTingValuesOnHu(7) takes one off 7's remaining count, so both labels read 2.
        Run("h:AddToTingPais(7, 3, 2, 1) h:NewAddTingPais(9, 2) h:SubTingValuesOnHu(7)");
        Assert.Equal(new[] { "2", "2" }, main.transform.Find("Ting").Cast<Transform>().Select(t => t.Find("left").GetComponent<UILabel>().text));
        Run("h:XuWanTingPais('')");
        Assert.Equal("", Row("Ting"));
        // AddSafeValue flags both 1s. ClearWaitTingPais later clears only the wait flag on 19 and
        // leaves the safe flags.
        Run("h:AddSafeList(1, nil) h:AddSafeValue() h:SetWaitTingPais(19)");
        Run("h:AddSafeValue() h:ClearWaitTingPais()");
        Assert.Equal("1* 1* 5 18 19 20 41", Row("Hand"));
    }

    [Fact]
    public void FlowersMeldArrowsAndAResetShowWhatTheCallsSay()
    {
        StartSeat();
        // SetOutHua with false shows no flowers. The next AddToHuaPais shows the earlier two
        // sorted, with 71 appended.
        Run("h:SetOutHua(string.char(72, 70), 1, false)");
        Assert.Equal("", Row("HuaPais"));
        Run("h:AddToHuaPais(71, 1, true)");
        Assert.Equal("70 72 71", Row("HuaPais"));
        Run("h:SetPeng(4, 1) h:SetPeng(6, 2) h:SetGang(20, 3)");
        Transform[] groups = main.transform.Cast<Transform>().Where(t => t.name.StartsWith("XueLiuMahJongGroup")).ToArray();
        // Rounded to 4 places, the arrow's z is sin 45° for a quarter turn either way, and 0 for
        // the gang from 3.
        Assert.Equal(new[] { 0.7071f, -0.7071f, 0f }, groups.Select(g => (float)System.Math.Round(g.Find("mj0/dir").localRotation.z, 4)));
        // Reset puts the hand row back at y 0 and clears the score label.
        Run("h:SetMode(1) h:SetUersHuPaiScore(6) h:Reset()");
        Assert.Equal(0f, main.transform.Find("Hand").localPosition.y);
        Assert.Equal("", main.transform.Find("HuPais").GetComponent<UILabel>().text);
    }
}
