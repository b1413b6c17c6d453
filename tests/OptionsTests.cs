/*
 * Tests the options dialog and the extras buttons. Changed settings take effect at once, and Ok
 * writes them so that a second Example.Build reads them back. Cancel restores the values shown on
 * opening and writes no save.xml. Language, card design, credits and more-games are checked
 * through game state and console output.
 */
using System.IO;
using DarkTonic.MasterAudio;
using I2.Loc;
using UnityEngine;
using Xunit;

public class OptionsTests : GameTest
{
    [Fact]
    public void OptionsApplyAtOnceAndOkSaves()
    {
        Do("open options", "slide SFXVolume 0.5", "toggle cbFullScreen on", "toggle cbCustomCursor on", "toggle cbShowHelp off",
            "release SfxSliderButton", "click options btOk", "wait 1");
        // Releasing the slider plays the click sound at the new volume, which shows in the console
        // as a sound line.
        Assert.Contains("sound sfx-click volume 0.5", Output.ToString());
        Assert.True(Screen.fullScreen && Cursor.texture);
        // Rebuilding reloads the game from the save folder, so these checks only pass if Ok wrote
        // the settings.
        Example.Build();
        Do("open options");
        Assert.Equal((0.5f, false), (Main.main.SaveData.SfxVolume, Main.main.SaveData.ShowHelp));
        Assert.True(Example.Find("cbCustomCursor").GetComponent<tk2dUIToggleButton>().IsOn);
    }

    [Fact]
    public void CancelPutsBackWhatWasShownOnOpeningAndSavesNothing()
    {
        Do("open options", "slide SFXVolume 0.5", "toggle cbFullScreen on", "click options Portuguese", "click options Deck3",
            "click options btCancel", "wait 1");
        // These are the values a fresh save folder opens with. Every change made before Cancel
        // must be undone.
        Assert.Equal((1f, false, "English (United States)", 1), (MasterAudio.SoundVolume, Screen.fullScreen, LocalizationManager.CurrentLanguage, Main.main.SaveData.CardDeck));
        Assert.False(File.Exists(Application.persistentDataPath + "/save.xml") || Active("options"));
    }

    [Fact]
    public void PortugueseShowsTermsInItAndIsStored()
    {
        Do("click options Portuguese");
        Assert.Equal(("Digite um nome.", "Portuguese (Brazil)"), (LocalizationManager.GetTermTranslation("playernameblank"), Main.main.SaveData.GameLanguage));
    }

    [Fact]
    public void CardDesignRedrawsTheCardsAndMovesTheHighlight()
    {
        Do("board 1 1 0 0 0 ClearTable", "click options CardBack", "click options Deck3", "click options Front2", "wait 1");
        // Sprite names carry the chosen design: back3 comes from Deck3 and front2_AS from Front2.
        Assert.Equal(("back3", "front2_AS"), (Sprite("DeckCard0"), Sprite("TableCard0")));
        // Only the selected deck shows its highlight. Deck3 glows and Deck1 loses its arrow.
        Assert.True(Example.Find("Deck3").transform.FindChild("Glow").gameObject.activeSelf && !Example.Find("Deck1").transform.FindChild("Arrow").gameObject.activeSelf);
        Do("click options CardBackClose", "wait 1");
        Assert.False(Active("CardBacks"));
    }

    [Fact]
    public void CreditsClosesOptionsAndLoadsItsSceneWithTheLoadingScreen()
    {
        Do("open options", "click options btCredits_OnReleaseUIItem", "wait 1");
        Assert.True(Application.loadedLevelName == "credits" && Active("LoadingScreen") && !Active("options"));
    }

    [Fact]
    public void MoreGamesOpenTheirPagesAndLogEventsAndAchievementsOpen()
    {
        Do("click extras TalesOfTheOrient", "click extras DreamsOfaGeisha", "click extras JoanOfArc", "click options Achievements");
        // The anchors make the whole output match exactly: three open/analytics pairs followed by
        // one achievements line. Any other console line fails the test.
        Assert.Matches("^(open http.*\nanalytics MoreGames Game=.*\n){3}achievements\n$", Output.ToString());
    }
}
