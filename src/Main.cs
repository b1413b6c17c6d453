/*
 * Owns the game's settings and profiles. Awake reads them from save.xml in the persistent data
 * folder, or starts from defaults when the file is missing, and applies them at once. Each setter
 * records its value in SaveData and passes it on to audio, cursor or screen, while Save writes the
 * whole SaveData back over the file. Main.main is set first in Awake because the apply step calls
 * back through it.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;
using DarkTonic.MasterAudio;

public class Main : MonoBehaviour
{
    public static Main main;

    public SaveData SaveData;

    public Texture2D CursorTexture;

    public Player player
    {
        // With the default ActivePlayerIndex of -1, or any index outside the list, this throws, so
        // a profile must be active first.
        get { return SaveData.playerList[SaveData.ActivePlayerIndex]; }
    }

    string SaveFileName
    {
        get { return Application.persistentDataPath + "/save.xml"; }
    }

    // Use this for initialization
    void Awake()
    {
        main = this;

        if (File.Exists(SaveFileName))
            using (var _File = File.OpenRead(SaveFileName))
                SaveData = (SaveData)new XmlSerializer(typeof(SaveData)).Deserialize(_File);
        else
            SaveData = new SaveData();

        // Restoring a backup of what was just loaded applies every saved setting.
        SaveData.Backup();
        SaveData.Restore();
    } // Awake()

    public void Save()
    {
        using (var _File = File.Create(SaveFileName))
            new XmlSerializer(typeof(SaveData)).Serialize(_File, SaveData);
    } // Save()

    public void SetSFXVolume(float volume)
    {
        SaveData.SfxVolume = volume;
        MasterAudio.SoundVolume = volume;
    } // SetSFXVolume()

    public void SetMusicVolume(float volume)
    {
        SaveData.MusicVolume = volume;
        MasterAudio.MusicVolume = volume;
    } // SetMusicVolume()

    public void SetCustomCursor(bool custom)
    {
        SaveData.CustomCursor = custom;
        Cursor.SetCursor(custom ? CursorTexture : null, Vector2.zero, CursorMode.Auto);
    } // SetCustomCursor()

    public void SetFullScreen(bool fullScreen)
    {
        SaveData.FullScreen = fullScreen;
        Screen.fullScreen = fullScreen;
    } // SetFullScreen()
} // Main
