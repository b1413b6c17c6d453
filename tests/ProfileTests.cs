/*
 * Tests creating, validating and deleting player profiles. Each call to Example.Build reloads from
 * the save folder, which checks that the change was stored.
 */
using Xunit;

public class ProfileTests : GameTest
{
    [Fact]
    public void CreatedProfileIsActiveAndThereAtTheNextStart()
    {
        Do("open formPlayers", "open createPlayer");
        // In a fresh save folder, the first profile dialog starts with Cancel disabled.
        Assert.False(Example.Find("btCancel").GetComponent<tk2dUIHoverDisabledItem>().Enabled);
        Do("type edName Ana", "release btOk", "wait 1");
        Assert.False(Active("createPlayer") || Active("formPlayers") || Utils.ModalDialogs.Contains(Example.Find("formPlayers")));
        Example.Build();
        Assert.Equal("Ana", Main.main.player.SaveData.Name);
    }

    [Fact]
    public void EmptyOrRepeatedNameShowsAnErrorAndKeepsTheDialogOpen()
    {
        CreatePlayer("Ana");
        Do("open createPlayer", "key Return");
        Assert.Equal("Type a name.", Text("message"));
        Do("type edName Ana", "key Return", "wait 1");
        Assert.Equal("Ana already exists.", Text("message"));
        // The count stays at 1, so the repeated name was not added.
        Assert.True(Active("createPlayer") && Main.main.SaveData.playerList.Count == 1);
    }

    [Fact]
    public void DeletingAProfileBeforeTheActiveOneKeepsItActive()
    {
        CreatePlayer("A");
        CreatePlayer("B");
        CreatePlayer("C");
        Do("open formPlayers", "choose listPlayers 0", "open deletePlayer", "click deletePlayer DeletePlayerOk", "wait 1");
        // After three profiles, deleting one leaves two entries, so Player2 is hidden.
        Assert.False(Active("Player2") || Active("deletePlayer"));
        Example.Build();
        Do("open formPlayers");
        // C was created last and stays active after the deletion.
        Assert.Equal(("C", "B"), (Main.main.player.SaveData.Name, Text("Player0")));
    }
}
