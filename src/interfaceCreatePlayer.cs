/*
 * Handles the new-profile form. The OK button or the Return key checks the typed name and shows a
 * localized error if it is blank or already taken. Otherwise it adds a Player, makes it the active
 * one, hides the player list and this form, and saves. OnEnable clears the field, focuses it and
 * requests the touch keyboard.
 */
using UnityEngine;
using I2.Loc;
using UnityEngine.UI;

public class interfaceCreatePlayer : MonoBehaviour
{
    public tk2dUIItem btOk;
    public tk2dUIHoverDisabledItem btCancel;

    public InputField edName;
    // Use this for initialization
    void Start()
    {
        btOk.OnReleaseUIItem += btOk_OnReleaseUIItem;
    } // Start()

    void btOk_OnReleaseUIItem(tk2dUIItem obj)
    {
        if (edName.text == string.Empty)
            MainMenu.instance.formError.Show(LocalizationManager.GetTermTranslation("playernameblank"));
        else
            if (Main.main.SaveData.TemPlayer(edName.text))
                MainMenu.instance.formError.Show(string.Format(LocalizationManager.GetTermTranslation("alreadyexists"), edName.text));
            else
            {
                Main.main.SaveData.playerList.Add(new Player(edName.text));
                // The new profile is appended at the end, so its index is Count − 1; with two
                // profiles already, it becomes index 2.
                Main.main.SaveData.ActivePlayerIndex = Main.main.SaveData.playerList.Count - 1;

                // formPlayers is taken off the modal list and then deactivated directly, not
                // closed through CloseDialog.
                Utils.ModalDialogs.Remove(MainMenu.instance.formPlayers);
                MainMenu.instance.formPlayers.gameObject.SetActive(false);

                Utils.CloseDialog(gameObject, 0);

                Main.main.Save();
            }
    } // btOk_OnReleaseUIItem()

    void OnEnable()
    {
        // Cancel is disabled when there are no profiles, so the first profile cannot be skipped.
        btCancel.Enabled = Main.main.SaveData.playerList.Count > 0;
        edName.text = string.Empty;
        edName.Select();
        edName.ActivateInputField();
        ShowKeyboard();
        // ShowKeyboard runs at once and again 0.2 s later, repeating the focus and keyboard
        // request.
        Invoke("ShowKeyboard", 0.2f);
    }

    public void ShowKeyboard()
    {
        edName.Select();
        edName.ActivateInputField();

        TouchScreenKeyboard.Open(edName.text);
    }

    void Update()
    {
        // Null is passed as the sender, which the handler never reads.
        if (Input.GetKeyUp(KeyCode.Return))
            btOk_OnReleaseUIItem(null);
    } // Update()

} // interfaceCreatePlayer
