/*
 * Drives the options panel. OnEnable loads the toggles and volume sliders from SaveData and takes
 * a Backup, so btCancel can Restore those values, while btOk closes the panel and saves. Sliders
 * and most toggles apply each change at once through Main, so settings take effect before they are
 * confirmed. The language buttons set both the I2 localization language and SaveData.GameLanguage.
 * A card-back sub-panel pops in with a scale tween; its deck and front buttons store the choice,
 * refresh card graphics and move the Glow and Arrow markers.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using DG.Tweening;

public class interfaceOptions : MonoBehaviour
{

    public tk2dUIScrollbar MusicVolume;
    public tk2dUIScrollbar SFXVolume;
    public tk2dUIItem SfxSliderButton;
    public tk2dUIToggleControl cbCustomCursor;
    public tk2dUIToggleControl cbFullScreen;
    public tk2dUIToggleControl cbShowHelp;
    public tk2dUIToggleButtonGroup LanguageGroup;

    public GameObject Deck1Sprite;
    public GameObject Deck2Sprite;
    public GameObject Deck3Sprite;

    public GameObject Front1Sprite;
    public GameObject Front2Sprite;

    public GameObject CardBacksGameObject;
    #region Initialize

    // Use this for initialization
    void Start()
    {
        // The handlers are attached in Start; after that, each scroll writes the new volume
        // through Main.
        SFXVolume.OnScroll += SFXVolume_OnScroll;
        MusicVolume.OnScroll += MusicVolume_OnScroll;
        SfxSliderButton.OnReleaseUIItem += interfaceOptions_OnReleaseUIItem;
    } // Start()
    #endregion

    #region Methods
    void btCredits_OnReleaseUIItem(tk2dUIItem obj)
    {
        Utils.CloseDialog(gameObject, 0);
        Loading.instance.LoadLevel("credits", LoadingStyle.ScreenLoading);
    }

    /// <summary>
    /// Restore brings back the values saved by Backup in OnEnable, undoing changes the handlers
    /// applied while the panel was open.
    /// </summary>
    void btCancel()
    {
        Main.main.SaveData.Restore();
        Utils.CloseDialog(gameObject, 0);
    }

    void OnEnable()
    {

        // The custom-cursor and full-screen toggles are checked before use, so they may be left
        // unassigned. cbShowHelp and the two sliders have no check and must be assigned.
        if (cbCustomCursor)
            cbCustomCursor.IsOn = Main.main.SaveData.CustomCursor;

        if (cbFullScreen)
            cbFullScreen.IsOn = Main.main.SaveData.FullScreen;

        cbShowHelp.IsOn = Main.main.SaveData.ShowHelp;

        SFXVolume.Value = Main.main.SaveData.SfxVolume;
        MusicVolume.Value = Main.main.SaveData.MusicVolume;

        // Backup runs after the controls are filled, so it captures the settings as they stood
        // when the panel opened.
        Main.main.SaveData.Backup();
    }

    void cbShowHelp_OnToggle(tk2dUIToggleButton obj)
    {
        Main.main.SaveData.ShowHelp = obj.IsOn;
    } // cbShowHelp_OnToggle()

    void cbCustomCursor_OnToggle(tk2dUIToggleButton obj)
    {
        Main.main.SetCustomCursor(obj.IsOn);
    }

    /// <summary>
    /// Closing and then saving persists whatever the handlers have already written to SaveData.
    /// </summary>
    void btOk()
    {
        Utils.CloseDialog(gameObject, 0);
        Main.main.Save();
    }

    void cbFullScreen_OnToggle(tk2dUIToggleButton obj)
    {
        Main.main.SetFullScreen(obj.IsOn);

    }

    public void interfaceOptions_OnReleaseUIItem(tk2dUIItem obj)
    {
        MasterAudio.PlaySound("sfx-click");
    }


    void SFXVolume_OnScroll(tk2dUIScrollbar obj)
    {
        Main.main.SetSFXVolume(obj.Value);
    }

    void MusicVolume_OnScroll(tk2dUIScrollbar obj)
    {
        Main.main.SetMusicVolume(obj.Value);
    }

    #endregion

    // Update is called once per frame
    void Update()
    {

    } // Update()

    public void Achievements()
    {
        // This opens the platform's achievement view through Unity's Social API.
        UnityEngine.Social.ShowAchievementsUI();
    }

    public void Portuguese()
    {
        // CurrentLanguage is assigned only when it differs; SaveData records the choice in either
        // case.
        if (I2.Loc.LocalizationManager.CurrentLanguage != "Portuguese (Brazil)")
            I2.Loc.LocalizationManager.CurrentLanguage = "Portuguese (Brazil)";

        Main.main.SaveData.GameLanguage = "Portuguese (Brazil)";
    }

    public void English()
    {
        if (I2.Loc.LocalizationManager.CurrentLanguage != "English (United States)")
            I2.Loc.LocalizationManager.CurrentLanguage = "English (United States)";

        Main.main.SaveData.GameLanguage = "English (United States)";
    }

    public void Deck1()
    {
        // Deck1 to Deck3 differ only in the stored number and in which sprite keeps its Glow and
        // Arrow children active. Each sprite must have children named exactly Glow and Arrow.
        Main.main.SaveData.CardDeck = 1;
        Card.UpdateGraphics();

        Deck1Sprite.transform.FindChild("Glow").gameObject.SetActive(true);
        Deck2Sprite.transform.FindChild("Glow").gameObject.SetActive(false);
        Deck3Sprite.transform.FindChild("Glow").gameObject.SetActive(false);

        Deck1Sprite.transform.FindChild("Arrow").gameObject.SetActive(true);
        Deck2Sprite.transform.FindChild("Arrow").gameObject.SetActive(false);
        Deck3Sprite.transform.FindChild("Arrow").gameObject.SetActive(false);

    } // Deck1()

    public void Deck2()
    {
        Main.main.SaveData.CardDeck = 2;
        Card.UpdateGraphics();

        Deck2Sprite.transform.FindChild("Glow").gameObject.SetActive(true);
        Deck1Sprite.transform.FindChild("Glow").gameObject.SetActive(false);
        Deck3Sprite.transform.FindChild("Glow").gameObject.SetActive(false);

        Deck2Sprite.transform.FindChild("Arrow").gameObject.SetActive(true);
        Deck1Sprite.transform.FindChild("Arrow").gameObject.SetActive(false);
        Deck3Sprite.transform.FindChild("Arrow").gameObject.SetActive(false);

    } // Deck2()

    public void Deck3()
    {
        Main.main.SaveData.CardDeck = 3;
        Card.UpdateGraphics();

        Deck3Sprite.transform.FindChild("Glow").gameObject.SetActive(true);
        Deck2Sprite.transform.FindChild("Glow").gameObject.SetActive(false);
        Deck1Sprite.transform.FindChild("Glow").gameObject.SetActive(false);

        Deck3Sprite.transform.FindChild("Arrow").gameObject.SetActive(true);
        Deck2Sprite.transform.FindChild("Arrow").gameObject.SetActive(false);
        Deck1Sprite.transform.FindChild("Arrow").gameObject.SetActive(false);
    }

    public void Front1()
    {
        // Front1 and Front2 follow the same pattern as the deck methods, for the two card-front
        // choices.
        Main.main.SaveData.CardFront = 1;
        Card.UpdateGraphics();
        Front1Sprite.transform.FindChild("Glow").gameObject.SetActive(true);
        Front1Sprite.transform.FindChild("Arrow").gameObject.SetActive(true);
        Front2Sprite.transform.FindChild("Glow").gameObject.SetActive(false);
        Front2Sprite.transform.FindChild("Arrow").gameObject.SetActive(false);

    }

    public void Front2()
    {
        Main.main.SaveData.CardFront = 2;
        Card.UpdateGraphics();
        Front1Sprite.transform.FindChild("Glow").gameObject.SetActive(false);
        Front1Sprite.transform.FindChild("Arrow").gameObject.SetActive(false);
        Front2Sprite.transform.FindChild("Glow").gameObject.SetActive(true);
        Front2Sprite.transform.FindChild("Arrow").gameObject.SetActive(true);

    }


    public void CardBack()
    {
        // DOKill stops a close tween that may still be running, so its OnComplete cannot
        // deactivate the panel just after it reopens.
        CardBacksGameObject.transform.DOKill();
        CardBacksGameObject.transform.localScale = Vector3.zero;
        CardBacksGameObject.gameObject.SetActive(true);
        
     
        CardBacksGameObject.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutBack);
        
        // The Black child is shown with the panel and hidden again in CardBackClose.
        CardBacksGameObject.transform.FindChild("Black").gameObject.SetActive(true);
      
        // Replaying the saved choices through the Deck and Front methods places the markers, and
        // also calls Card.UpdateGraphics and rewrites the same values. A CardDeck outside 1–3 or a
        // CardFront outside 1–2 leaves the markers unchanged.
        switch (Main.main.SaveData.CardDeck)
        {
            case 1:
                Deck1();
                break;
            case 2:
                Deck2();
                break;
            case 3:
                Deck3();
                break;
        }
        switch (Main.main.SaveData.CardFront)
        {
            case 1:
                Front1();
                break;
            case 2:
                Front2();
                break;
        }

        DarkTonic.MasterAudio.MasterAudio.PlaySound("sfx_menu_in");
    }

    public void CardBackClose()
    {
        
        // The panel stays active until the 0.5 s shrink finishes and is then deactivated in
        // OnComplete, while the Black child is hidden at once.
        CardBacksGameObject.transform.DOScale(Vector3.zero, 0.5f).SetEase(Ease.InSine)
            .OnComplete(()=>{CardBacksGameObject.gameObject.SetActive(false);});
        
        CardBacksGameObject.transform.FindChild("Black").gameObject.SetActive(false);
        DarkTonic.MasterAudio.MasterAudio.PlaySound("sfx_menu_out");

    }
} // interfaceOptions
