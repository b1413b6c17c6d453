using UnityEngine;

public class formDeletePlayer : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    } // Start()

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Handles the confirm button of the delete dialog for the profile selected in the player list.
    /// </summary>
    public void DeletePlayerOk(tk2dUIItem clickedUIItem)
    {
        var _PlayerIndex = MainMenu_Players.instance.listPlayers.SelectedIndex;

        // Deleting the active profile or one before it moves the active index down one; deleting
        // index 0 while it is active leaves it at -1.
        if (_PlayerIndex <= Main.main.SaveData.ActivePlayerIndex)
            Main.main.SaveData.ActivePlayerIndex--;

        // The index was read before removal, so it still names the selected entry.
        Main.main.SaveData.playerList.RemoveAt(_PlayerIndex);

        MainMenu_Players.instance.UpdatePlayerList();
        Main.main.Save();

        Utils.CloseDialog(gameObject, 0);
    } // DeletePlayerOk() 
} // formDeletePlayer
