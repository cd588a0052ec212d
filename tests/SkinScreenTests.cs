/*
 * Walks the skin screen through Player.Run commands: scrolling to a skin, selecting, answering
 * purchase dialogs, unlocking all and going back. Each step is checked against the state line and
 * the saved record.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class SkinScreenTests : Fresh
{
    [Fact]
    public void BrowsingShowsEachSkinsButton()
    {
        // Owning skin 2 turns its button from buy to select.
        GameData.data.dots.Add(2);
        Assert.Contains("Dots | Circle | selected", Run("dots"));
        string state = Run("scroll 2");
        Assert.Contains("Basketball | select", state);
        Assert.Contains("sound dot x1.5", state);
        Assert.Contains("Apple | buy", Run("scroll 3"));
    }

    [Fact]
    public void SelectingAnOwnedSkinEquipsAndSavesIt()
    {
        GameData.data.dots.Add(2);
        Assert.Contains("Basketball | selected", Run("dots", "scroll 2", "select"));
        Assert.Equal(2, Saved().dot);
        Run("back");
        Assert.Equal("Basketball", Find<SoftController>().GetComponent<Renderer>().material.mainTexture.name);
        Assert.Contains("Basketball | selected", Run("dots"));
    }

    [Fact]
    public void BuyingChecksRingsAndTheFocusAtConfirm()
    {
        GameData.data.rings = 30;
        Assert.Contains("dialog \"Buy Apple Dot?\" [yes no]", Run("dots", "scroll 3", "select"));
        Assert.Contains("dialog none", Run("no"));
        // Confirm acts on the skin in focus: after moving from Apple to Gum, yes buys nothing and
        // the 30 rings stay.
        Assert.Contains("Gum | buy | dialog none | rings 30", Run("select", "scroll 4", "yes"));
        // Confirming while Apple is in focus takes the rings from 30 to 5 and equips it.
        Assert.Contains("Apple | selected | dialog none | rings 5 | equipped Apple", Run("scroll 3", "select", "yes"));
        Assert.Contains(3, Saved().dots);
        Assert.Contains("dialog \"You don't have enough rings.\" [ok]", Run("scroll 4", "select"));
        Assert.Contains("dialog none", Run("ok"));
    }

    [Fact]
    public void UnlockAllNeedsAPaidAnswer()
    {
        // With the store not paying, unlock leaves allUn off and the first unlock button showing.
        // Once it pays, allUn is saved and skin 12 becomes selectable.
        Run("dots", "unlock");
        Assert.False(GameData.data.allUn);
        DotMenu menu = Find<DotMenu>();
        Assert.True(menu.unBtn1.activeSelf);
        Store.pays = true;
        Run("unlock");
        Assert.True(Saved().allUn);
        Assert.True(menu.unBtn2.activeSelf);
        Assert.Contains("Wheel | select", Run("scroll 12"));
    }

    [Fact]
    public void SkinButtonAndBackSwitchScenes()
    {
        Assert.StartsWith("Dots |", Run("dots"));
        Assert.StartsWith("Game |", Run("back"));
    }
}
