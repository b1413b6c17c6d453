/*
 * Holds every saved setting and the list of profiles, serialized as a whole by Main. Backup keeps
 * a shallow copy, so it shares playerList with the live data. Restore reads the settings back from
 * that copy, re-applies volumes, cursor and screen through Main, sets the language and redraws the
 * cards, so Backup must run before it.
 */
using System.Collections.Generic;
using I2.Loc;

public class SaveData
{
    public List<Player> playerList = new List<Player>();
    public int ActivePlayerIndex = -1;

    public bool CustomCursor;
    public bool FullScreen;
    public bool ShowHelp = true;
    public float SfxVolume = 1;
    public float MusicVolume = 1;
    public string GameLanguage = "English (United States)";
    public int CardDeck = 1;
    public int CardFront = 1;

    SaveData backup;

    public bool TemPlayer(string name)
    {
        return playerList.Exists(p => p.SaveData.Name == name);
    } // TemPlayer()

    public void Backup()
    {
        backup = (SaveData)MemberwiseClone();
    } // Backup()

    /// <summary>
    /// Puts back the settings kept by Backup and applies them again.
    /// </summary>
    public void Restore()
    {
        ShowHelp = backup.ShowHelp;
        GameLanguage = backup.GameLanguage;
        CardDeck = backup.CardDeck;
        CardFront = backup.CardFront;

        Main.main.SetSFXVolume(backup.SfxVolume);
        Main.main.SetMusicVolume(backup.MusicVolume);
        Main.main.SetCustomCursor(backup.CustomCursor);
        Main.main.SetFullScreen(backup.FullScreen);
        LocalizationManager.CurrentLanguage = GameLanguage;
        Card.UpdateGraphics();
    } // Restore()
} // SaveData
