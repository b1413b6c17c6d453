/*
 * Tests the level-completed, level-failed and mistake dialogs, each starting from a profile named
 * Ana. Each test sets up a board with a board script line and opens a dialog. It then checks
 * labels, visibility, sprites, the captured console output and the log.csv file in the save
 * folder.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelEndTests : GameTest
{
    public LevelEndTests() => CreatePlayer("Ana");

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void CompletedLevelMovesOnAndGrowsTheStarsEarned(int stars)
    {
        // The Score:800 objective shows up as the second label, and showing the dialog hides the
        // Hud.
        Do("board 0 5 3 900 " + stars + " ClearTable Score:800", "click levelCompleted Show 0");
        Assert.Equal(("Score 800 points", false), (Text("labelObjective2"), Active("Hud")));
        Assert.Contains("analytics LevelCompleted level=1 stars=" + stars + " score=900 gold=0", Output.ToString());
        Do("wait 4");
        Assert.Equal(2, Main.main.player.SaveData.ActiveLevel);
        // Star scale x is 1 for each earned star and 0 for the rest. For example, with stars=2,
        // Star1 and Star2 have x=1 and Star3 has x=0.
        Assert.All(new[] { 1, 2, 3 }, star => Assert.Equal(star <= stars ? 1 : 0, Example.Find("Star" + star).transform.localScale.x));
        // One sound line is logged per earned star. The pattern matches a digit followed by Star,
        // so zero stars expects no match.
        Assert.Equal(stars, Regex.Matches(Output.ToString(), @"sound \dStar").Count);
    }

    [Fact]
    public void DebugLogWritesItsHeaderOnce()
    {
        // Show runs twice. The file should hold one header line and one row per showing, three
        // lines in all.
        Do("board 0 5 3 900 2 ClearTable", "click levelCompleted Show 0", "wait 4", "click levelCompleted Show 0");
        var lines = File.ReadAllLines(Application.persistentDataPath + "/log.csv");
        Assert.Equal(3, lines.Length);
        Assert.StartsWith("User;", lines[0]);
        // The third line is the row from the second showing, made after the first one moved the
        // active level on.
        Assert.StartsWith("Ana;1;2;level2;", lines[2]);
        Assert.False(Active("Objective2"));
    }

    [Fact]
    public void FailedLevelMarksEachObjectiveFromTheBoard()
    {
        Do("board 2 5 3 900 0 ClearTable Score:800", "click levelFailed Show");
        Assert.Equal(("ribbon_task_failed", false, "ribbon_task", true), (Sprite("Objective1Sprite"), Active("Objective1Check"), Sprite("Objective2Sprite"), Active("Objective2Check")));
        Assert.Contains("analytics LevelFailed level=1", Output.ToString());
        // A board with no Score objective hides the second objective's sprite, and the first
        // objective is not marked failed.
        Do("board 0 0 0 0 0 ClearTable", "click levelFailed Show");
        Assert.Equal(("ribbon_task", false), (Sprite("Objective1Sprite"), Active("Objective2Sprite")));
    }

    [Fact]
    public void MistakeGoesOnToTheFailedDialogWhoseRetryReloadsTheLevel()
    {
        Do("board 2 5 3 900 0 ClearTable", "click mistake Show");
        Assert.True(Active("mistake"));
        // Retry must reload the scene named level while levelFailed and the loading screen stay
        // active.
        Do("click mistake Ok", "click levelFailed Retry");
        Assert.True(Active("levelFailed") && Active("LoadingScreen") && Application.loadedLevelName == "level");
    }
}
