using UnityEngine;
using TMPro;

public class MainMenu_Players : MonoBehaviour
{
    public static MainMenu_Players instance;

    public tk2dUIToggleButtonGroup listPlayers;

    // Use this for initialization
    void Awake()
    {
        instance = this;
    } // Awake()

    void OnEnable()
    {
        UpdatePlayerList();
    }

    /// <summary>
    /// Shows one entry a profile with its name, hides the spare entries and selects the active profile.
    /// </summary>
    public void UpdatePlayerList()
    {
        var _Players = Main.main.SaveData.playerList;

        for (int i = listPlayers.transform.childCount; i < _Players.Count; i++)
        {
            var _Entry = new GameObject("Player" + i);
            _Entry.transform.parent = listPlayers.transform;
            _Entry.AddComponent<TextMeshPro>();
        }

        for (int i = 0; i < listPlayers.transform.childCount; i++)
        {
            var _Entry = listPlayers.transform.GetChild(i);
            _Entry.gameObject.SetActive(i < _Players.Count);
            if (i < _Players.Count)
                _Entry.GetComponent<TextMeshPro>().text = _Players[i].SaveData.Name;
        }

        listPlayers.SelectedIndex = Main.main.SaveData.ActivePlayerIndex;
    } // UpdatePlayerList()
} // MainMenu_Players
