/*
 * Drives MahJongCtrl and XueLiuMahJongCtrl with the click and drag messages the UI would send. It
 * checks the tile transforms and the order of calls into the Lua game-manager table. Each script's
 * handlers append to Log through add, and Log is read back with its entries joined by commas. Hand
 * builds a three-tile hand before the controller wakes, and Drag replays one whole drag.
 */
using HZMahJong.Game;
using SelneZa.HuaPai;
using UnityEngine;
using XLMahJong.Game;
using Xunit;

public class CtrlTests
{
    /// <summary>The scene's part: a hand of three tiles (values 1, 2, 3) and a shade, set up
    /// before the controller wakes.</summary>
    static GameObject[] Hand<TCtrl, TTile>(out GameObject shade) where TCtrl : MonoBehaviour where TTile : HuaPai
    {
        GameObject hand = new GameObject("hand");
        // Kept inactive so the controller added below does not wake before reflection sets its
        // cards and shade fields; SetActive(true) then starts it.
        hand.SetActive(false);
        GameObject[] cards = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            cards[i] = (GameObject)Object.Instantiate(Resources.Load("huapai"));
            cards[i].SetActive(true);
            cards[i].transform.parent = hand.transform;
            // Tiles start at x 0, 80 and 160; the first test checks that the played third tile
            // ends back at (160, 0, 0).
            cards[i].transform.localPosition = new Vector3(i * 80, 0, 0);
            cards[i].AddComponent<TTile>().value = (byte)(i + 1);
        }
        shade = new GameObject("shade");
        TCtrl ctrl = hand.AddComponent<TCtrl>();
        typeof(TCtrl).GetField("cards").SetValue(ctrl, cards);
        typeof(TCtrl).GetField("shade").SetValue(ctrl, shade);
        hand.SetActive(true);
        return cards;
    }

    static void Drag(GameObject card, float dy)
    {
        card.SendMessage("OnDragStart");
        card.SendMessage("OnDrag", new Vector2(0, dy));
        card.SendMessage("OnDragEnd");
    }

    [Fact]
    public void MahJongCtrlRaisesOnTapPlaysOnSecondTapOrLongDragAndTheShadeCancels()
    {
        Game.Start(Game.Log + @"GameManager = {}
            function GameManager.OnSelectedCard(go) add('select') end
            function GameManager.PutCard(v) add('put ' .. v) end");
        GameObject shade;
        GameObject[] cards = Hand<MahJongCtrl, MahJong>(out shade);
        cards[0].SendMessage("OnClick");
        Assert.Equal(60f, cards[0].transform.localPosition.y);
        cards[0].SendMessage("OnClick");
        Assert.False(cards[0].activeSelf);
        cards[1].SendMessage("OnClick");
        shade.SendMessage("OnClick");
        Assert.Equal(0f, cards[1].transform.localPosition.y);
        // A rise of 90 keeps the tile and a rise of 120 plays it, so whatever distance plays a
        // tile lies above 90 and at most 120; neither drag logs a select.
        Drag(cards[1], 90);
        Assert.True(cards[1].activeSelf);
        Drag(cards[2], 120);
        Assert.False(cards[2].activeSelf);
        Assert.Equal(new Vector3(160, 0, 0), cards[2].transform.localPosition);
        Assert.Equal("select,put 1,select,put 3", Game.Lua("_G", "Log")[0]);
    }

    [Fact]
    public void XueLiuMahJongCtrlKeepsTheTileWhenLuaRefusesThePlay()
    {
        Game.Start(Game.Log + @"XLGameManager = {}
            function XLGameManager.OnSelectedCard(go, v) add('select ' .. v) end
            function XLGameManager.OnSelectedCardOver(go, v) add('over ' .. v) end
            function XLGameManager.PutCard(v) add('put ' .. v) return v ~= 2 end");
        GameObject shade;
        GameObject[] cards = Hand<XueLiuMahJongCtrl, XueLiuMahJong>(out shade);
        cards[1].SendMessage("OnClick");
        // Lua returns false for value 2, so PutCard is called but the tile stays active.
        cards[1].SendMessage("OnClick");
        Assert.True(cards[1].activeSelf);
        cards[0].SendMessage("OnClick");
        shade.SendMessage("OnClick");
        Assert.Equal(0f, cards[0].transform.localPosition.y);
        Drag(cards[2], 150);
        Assert.False(cards[2].activeSelf);
        Assert.Equal("select 2,put 2,select 1,over 1,put 3", Game.Lua("_G", "Log")[0]);
    }
}
