/*
 * Exercises the seat's hand, a MahJongHandler from the HZSeat prefab, through Lua calls and
 * simulated drags and drops. The Lua script deals seven tiles and answers every PutCard by
 * recording the value in played and calling seat:OutCard. The hand lives in the columns of
 * mHandList, with column 8 holding the pool. Values and Shown read the columns back as sprite
 * names. Drop replays a drag whose release lands on the surface set as UICamera.hoveredObject.
 * Every test begins with StartSeat, which loads a fresh seat and deals.
 */
using System.Collections.Generic;
using System.Linq;
using HZMahJong.Game;
using LuaFramework;
using SelneZa.HuaPai;
using UnityEngine;
using Xunit;

public class HZHandTests
{
    const string Lua = @"
        played = {}
        GameManager = {}
        function GameManager.PutCard(v) played[#played + 1] = v seat:OutCard(v) end
        function Deal() seat:SetValues(string.char(5, 3, 3, 1, 9, 9, 9)) end
        function Played() return table.concat(played, ',') end";

    static MahJongHandler seat;

    /// <summary>The start, with the scene's part: a seat handed to Lua as the global seat.</summary>
    static void StartSeat()
    {
        Game.Start(Lua);
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("HZSeat"));
        go.transform.parent = Game.Root.transform;
        seat = go.GetComponent<MahJongHandler>();
        Main.lua["seat"] = seat;
        // Deal lays out 5, 3, 3, 1, 9, 9, 9, and one frame runs before any test reads the hand.
        Game.Lua("_G", "Deal");
        EngineLoop.Frame(0.02f);
    }

    static List<HuaPaiDragDropItem> Column(int i)
    {
        return seat.mHandList[i].GetContainerChilds();
    }

    static string Values(int i)
    {
        // A tile's face is the spriteName of its value child, so a column of two 3s reads 3,3 and
        // an empty column reads as an empty string.
        return string.Join(",", Column(i).Select(item => item.transform.Find("value").GetComponent<UISprite>().spriteName));
    }

    /// <summary>The hand columns as shown: # a face-down tile, * the flag.</summary>
    static string Shown()
    {
        // A frame runs before reading, and only columns 0 to 7 are listed, which leaves out the
        // pool column 8.
        EngineLoop.Frame(0.02f);
        return string.Join("|", Enumerable.Range(0, 8).Select(i => string.Join(",", Column(i).Select(item =>
            (item.transform.Find("value").gameObject.activeSelf ? item.transform.Find("value").GetComponent<UISprite>().spriteName : "#")
            + (item.transform.Find("flag").gameObject.activeSelf ? "*" : "")))));
    }

    static void Drop(HuaPaiDragDropItem item, GameObject surface)
    {
        item.gameObject.SendMessage("OnDragStart");
        item.gameObject.SendMessage("OnDrag", new Vector2(30, 200));
        // The release target is whatever hoveredObject names at drag end, so a column, a tile, an
        // unrelated object or null each lead the seat down a different path.
        UICamera.hoveredObject = surface;
        item.gameObject.SendMessage("OnDragEnd");
    }

    [Fact]
    public void ADealtHandIsShownSortedInColumnsAndThePickIsFlagged()
    {
        StartSeat();
        // The seven dealt tiles sort into one column per value (1, then 3,3, then 5, then 9,9,9),
        // leaving columns 4 to 8 empty.
        Assert.Equal(new[] { "1", "3,3", "5", "9,9,9", "", "", "", "", "" }, Enumerable.Range(0, 9).Select(Values));
        Assert.Equal(7, seat.count);
        List<HuaPaiDragDropItem> nines = Column(3);
        // Tiles in a column climb by 53.25 from y 120 while their depth drops by two (7, 5, 3), so
        // each lower tile draws over the one above it.
        Assert.Equal(new[] { 120f, 173.25f, 226.5f }, nines.Select(t => t.transform.localPosition.y));
        Assert.Equal(new[] { 7, 5, 3 }, nines.Select(t => t.GetComponent<UIWidget>().depth));
        Assert.Equal(270f, nines[0].transform.position.x);

        // A new pick goes to the first empty column, 4, with its flag shown, and Lua gets its
        // value back as the number 4.0.
        Main.lua.DoString("seat:AddHandleValue(4) pick = seat:GetCurrentPickValue()");
        Assert.Equal("4", Values(4));
        Assert.True(Column(4)[0].transform.Find("flag").gameObject.activeSelf);
        Assert.Equal(4.0, Main.lua["pick"]);
        // Inserting the pick files 4 into sorted order at column 2, shifts 5 and the nines right,
        // and clears the flag.
        Main.lua.DoString("seat:QingZhaPickInsert(true)");
        Assert.Equal(new[] { "1", "3,3", "4", "5", "9,9,9" }, Enumerable.Range(0, 5).Select(Values));
        Assert.False(Column(2)[0].transform.Find("flag").gameObject.activeSelf);
    }

    [Fact]
    public void DroppingOnAnotherColumnOrOnATileInItMovesTheTileAndResortsBoth()
    {
        StartSeat();
        // Dropped on column 1's own object, the 5 joins the 3s; column 2 is left empty rather than
        // closed up.
        Drop(Column(2)[0], seat.mHandList[1].gameObject);
        Assert.Equal(new[] { "1", "3,3,5", "", "9,9,9" }, Enumerable.Range(0, 4).Select(Values));
        Drop(Column(3)[0], Column(0)[0].gameObject);
        Assert.Equal(new[] { "1,9", "3,3,5", "", "9,9" }, Enumerable.Range(0, 4).Select(Values));
        // The source column re-lays its two remaining nines from y 120, and the moved tile's face
        // is back at full alpha.
        Assert.Equal(new[] { 120f, 173.25f }, Column(3).Select(t => t.transform.localPosition.y));
        Assert.Equal(1f, Column(0)[1].transform.Find("value").GetComponent<UISprite>().alpha);

        // Into the pool column and out again: the hand gives the tile up and takes it back.
        Drop(Column(0)[0], seat.mHandList[8].gameObject);
        Assert.Equal("1", Values(8));
        // Count tracks hand tiles only: it goes from 7 to 6 when the 1 enters the pool column and
        // back to 7 when the 1 lands in column 2.
        Assert.Equal(6, seat.count);
        Drop(Column(8)[0], seat.mHandList[2].gameObject);
        Assert.Equal("1", Values(2));
        Assert.Equal(7, seat.count);
    }

    [Fact]
    public void ADropOnItsOwnOrAFullColumnIsRefusedAndTheTileGoesBack()
    {
        StartSeat();
        // Eight 2s fill the pool column, so the later drop onto one of its tiles finds it full.
        Main.lua.DoString("seat:SetPool(string.char(2, 2, 2, 2, 2, 2, 2, 2))");
        HuaPaiDragDropItem one = Column(0)[0];
        Drop(one, seat.mHandList[0].gameObject);
        Drop(one, Column(8)[3].gameObject);
        Assert.Equal("1", Values(0));
        // Both refused drops return the tile to its dealt spot, (0, 120, 0) in column 0, and
        // nothing reaches PutCard.
        Assert.Equal(new Vector3(0, 120, 0), one.transform.localPosition);
        Assert.Equal(8, Column(8).Count);
        Assert.Equal("", Game.Lua("_G", "Played")[0]);
    }

    [Fact]
    public void ADropOutsidePlaysTheTileAndItsColumnClosesUp()
    {
        StartSeat();
        GameObject table = new GameObject("table");
        HuaPaiDragDropItem nine = Column(3)[1];
        // The expected spot is the tile's world position moved by the (30, 200) drag delta that
        // Drop sends, and the OutCard display must appear exactly there.
        Vector3 dropped = nine.transform.position + new Vector3(30, 200, 0);
        Drop(nine, table);
        EngineLoop.Frame(0.02f);
        Assert.Equal("9", Game.Lua("_G", "Played")[0]);
        Assert.Equal("9,9", Values(3));
        Assert.Equal(6, seat.count);
        Transform outCard = seat.transform.Find("OutCard");
        Assert.Equal("9", outCard.Find("value").GetComponent<UISprite>().spriteName);
        Assert.True(outCard.gameObject.activeSelf);
        Assert.Equal(dropped, outCard.position);
        // HideOutCard hides the display and hands its value, 9, back to Lua.
        Main.lua.DoString("hidden = seat:HideOutCard()");
        Assert.Equal(9.0, Main.lua["hidden"]);
        Assert.False(outCard.gameObject.activeSelf);
        // Released over nothing at all, the tile is played too.
        Drop(Column(0)[0], null);
        Assert.Equal("9,1", Game.Lua("_G", "Played")[0]);
        Assert.Equal("", Values(0));
    }

    [Fact]
    public void MeldsAndThePoolAreShownWithTheirValues()
    {
        StartSeat();
        Main.lua.DoString(@"
            seat:SetPeng(string.char(7, 7, 7), 1)
            seat:SetAnGang(string.char(8, 8, 8, 8))
            seat:SetBuGang(7)
            seat:AddToPool(6)
            seat:SetPoolLast(4)
            last = seat:GetLastPoolPos()");
        // Groups are gathered in child order, so groups[0] is the meld of 7s and groups[1] the
        // concealed 8s.
        List<MahJongGroup> groups = new List<MahJongGroup>();
        foreach (Transform t in seat.transform)
            if (t.GetComponent<MahJongGroup>() != null) groups.Add(t.GetComponent<MahJongGroup>());
        // SetBuGang(7) turns the three-7 meld into four tiles and shows its mj3 tile; the
        // concealed 8s keep their faces hidden until DisplayAnGang.
        Assert.Equal(new byte[] { 7, 7, 7, 7 }, groups[0].values);
        Assert.True(groups[0].transform.Find("mj0/dir").gameObject.activeSelf);
        Assert.True(groups[0].transform.Find("mj3").gameObject.activeSelf);
        Assert.False(groups[1].transform.Find("mj0/value").gameObject.activeSelf);
        Main.lua.DoString("seat:DisplayAnGang()");
        Assert.True(groups[1].transform.Find("mj0/value").gameObject.activeSelf);
        Assert.Equal("8", groups[1].transform.Find("mj2/value").GetComponent<UISprite>().spriteName);
        // After AddToPool(6) and then SetPoolLast(4), the pool column shows 4 alone, and
        // GetLastPoolPos returns a Lua table with x 720 and y 120.
        Assert.Equal("4", Values(8));
        LuaInterface.LuaTable last = (LuaInterface.LuaTable)Main.lua["last"];
        Assert.Equal(720.0, last["x"]);
        Assert.Equal(120.0, last["y"]);
    }

    [Fact]
    public void OnlyTheTileOfTheCurrentPickIsFlagged()
    {
        StartSeat();
        Main.lua.DoString("seat:AddHandleValue(3) seat:AddHandleValue(6) seat:RemoveHandleValue(6)");
        // Removing the pick 6 takes the flag with it, so the earlier 3 in column 4 shows
        // unflagged; seven separators mean eight columns.
        Assert.Equal("1|3,3|5|9,9,9|3|||", Shown());
        Main.lua.DoString("seat:AddHandleValue(2) seat:SortHandleValues(true)");
        // SortHandleValues(true) files the new 2 into its own column and the extra 3 into column
        // 2, and the flag stays on the 2.
        Assert.Equal("1|2*|3,3,3|5|9,9,9|||", Shown());
        seat.InsertItem(Column(1)[0], Column(3)[0]);
        // InsertItem moves the 2 ahead of the 5 in column 3, and the flag travels with it; once
        // that tile is played, no tile carries a flag.
        Assert.Equal("1||3,3,3|2*,5|9,9,9|||", Shown());
        Drop(Column(3)[0], new GameObject("table"));
        Assert.Equal("1||3,3,3|5|9,9,9|||", Shown());
        Main.lua.DoString("seat:AddHandleValue(7) seat:SetValues(string.char(4, 8, 8))");
        // SetValues redeals the whole hand, dropping the pending pick 7 and its flag.
        Assert.Equal("4|8,8||||||", Shown());
    }

    [Fact]
    public void APlayedTileLeavesTheColumnItWasDraggedOutOfOrElseOneThatHoldsIt()
    {
        StartSeat();
        Main.lua.DoString("seat:OutCard(3)");
        Assert.Equal("1|3|5|9,9,9||||", Shown());
        Drop(Column(3)[0], Column(0)[0].gameObject);
        // Two columns now hold a 9, and the played 9 leaves the one it was dragged from, column 3.
        Drop(Column(3)[1], new GameObject("table"));
        Assert.Equal("1,9|3|5|9||||", Shown());
        // Lua answers a later frame: the tile leaves the column it was dragged out of.
        Main.lua.DoString("function GameManager.PutCard(v) end");
        Drop(Column(3)[0], new GameObject("table"));
        // The drop alone removes nothing, and OutCard(9) then leaves the 9 in column 0 untouched.
        Main.lua.DoString("seat:OutCard(9)");
        Assert.Equal("1,9|3|5|||||", Shown());
        Main.lua.DoString("seat:OutCard(5) seat:RefreshHandleCards()");
        Assert.Equal("1,9|3||||||", Shown());
        Drop(Column(0)[1], new GameObject("table"));
        Assert.Equal("1,9|3||||||", Shown());
        // With no Lua answer, the last drop leaves the 9 in column 0, so three tiles remain: 1, 9
        // and 3.
        Assert.Equal(3, seat.count);
    }

    [Fact]
    public void AnotherSeatsHandIsLaidOutInColumnsFaceDown()
    {
        StartSeat();
        // Thirteen face-down tiles give columns 0 to 6 one tile each and put the remaining six in
        // column 7.
        Main.lua.DoString("seat:SetHandleCount(13)");
        Assert.Equal("#|#|#|#|#|#|#|#,#,#,#,#,#", Shown());
    }
}
