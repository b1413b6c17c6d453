// The engine's part, for the start and the tests: builds the menu and level scenes as Unity would
// load them, then carries out typed lines (README lists them) with a frame after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public static class Example
{
    /// <summary>
    /// Components are added only after this returns, so whether they wake at once depends on the
    /// parent chain set here: under an inactive root, Awake waits until the root is switched on.
    /// </summary>
    static GameObject Child(string name, Component parent, bool active = true)
    {
        var child = new GameObject(name);
        if (parent)
            child.transform.parent = parent.transform;
        child.SetActive(active);
        return child;
    }

    /// <summary>
    /// Under an active chain, the component's Awake and OnEnable run inside this call, before the
    /// caller has set any of its fields.
    /// </summary>
    static T Add<T>(string name, Component parent, bool active = true) where T : Component, new()
    {
        return Child(name, parent, active).AddComponent<T>();
    }

    static GameObject Design(string name, Component panel)
    {
        var design = Child(name, panel);
        Child("Glow", design.transform);
        Child("Arrow", design.transform);
        return design;
    }

    // The scene wires each toggle by name to the options' handler.
    static tk2dUIToggleControl Toggle(string name, interfaceOptions options)
    {
        var toggle = Add<tk2dUIToggleControl>(name, options);
        // The button goes to the matching method on each component of the options object;
        // components without that method ignore the message.
        toggle.OnToggle += button => options.gameObject.SendMessage(name + "_OnToggle", button);
        return toggle;
    }

    public static void Build()
    {
        // Clears objects, scripts and pending timers, so a second Build neither finds nor updates
        // the previous scenes.
        Engine.Reset();

        // Both roots start inactive, so no script wakes while the fields below are still being
        // wired.
        var menu = Child("MenuScene", null, false).transform;
        // The texture must be set before waking: Main's Awake applies the saved cursor setting,
        // which reads it.
        Add<Main>("Main", menu).CursorTexture = new Texture2D();
        var mainMenu = Add<MainMenu>("MainMenu", menu);
        mainMenu.formError = Add<formError>("formError", menu, false);
        mainMenu.formError.message = Add<TextMeshPro>("message", mainMenu.formError);
        var players = Add<MainMenu_Players>("formPlayers", menu, false);
        mainMenu.formPlayers = players.gameObject;
        players.listPlayers = Add<tk2dUIToggleButtonGroup>("listPlayers", players);

        var create = Add<interfaceCreatePlayer>("createPlayer", menu, false);
        create.btOk = Add<tk2dUIItem>("btOk", create);
        create.btCancel = Add<tk2dUIHoverDisabledItem>("btCancel", create);
        create.edName = Add<InputField>("edName", create);
        Add<formDeletePlayer>("deletePlayer", menu, false);
        Add<formExtras>("extras", menu, false);

        var options = Add<interfaceOptions>("options", menu, false);
        options.MusicVolume = Add<tk2dUIScrollbar>("MusicVolume", options);
        options.SFXVolume = Add<tk2dUIScrollbar>("SFXVolume", options);
        options.SfxSliderButton = Add<tk2dUIItem>("SfxSliderButton", options.SFXVolume);
        options.cbCustomCursor = Toggle("cbCustomCursor", options);
        options.cbFullScreen = Toggle("cbFullScreen", options);
        options.cbShowHelp = Toggle("cbShowHelp", options);
        options.LanguageGroup = Add<tk2dUIToggleButtonGroup>("LanguageGroup", options);
        var backs = (options.CardBacksGameObject = Child("CardBacks", options, false)).transform;
        Child("Black", backs);
        options.Deck1Sprite = Design("Deck1", backs);
        options.Deck2Sprite = Design("Deck2", backs);
        options.Deck3Sprite = Design("Deck3", backs);
        options.Front1Sprite = Design("Front1", backs);
        options.Front2Sprite = Design("Front2", backs);

        var level = Child("LevelScene", null, false).transform;
        var levelScript = Add<Level>("Level", level);
        levelScript.Hud = Child("Hud", level);
        Add<CardBoard>("CardBoard", level);
        Add<BoardTasks>("BoardTasks", level);
        Add<Loading>("Loading", level).LoadingScreen = Child("LoadingScreen", level, false);

        var completed = Add<formLevelCompleted>("levelCompleted", level, false);
        completed.TitleText = Add<TextMeshPro>("TitleText", completed);
        completed.Star1 = Child("Star1", completed);
        completed.Star2 = Child("Star2", completed);
        completed.Star3 = Child("Star3", completed);
        completed.btContinue = Child("btContinue", completed);
        completed.labelObjective1 = Add<TextMeshPro>("labelObjective1", completed);
        completed.labelObjective2 = Add<TextMeshPro>("labelObjective2", Child("Objective2", completed).transform);

        var failed = levelScript.dialogLevelFailed = Add<formLevelFailed>("levelFailed", level, false);
        failed.Objective1Sprite = Add<tk2dSlicedSprite>("Objective1Sprite", failed);
        failed.Title1 = Add<TextMeshPro>("Title1", failed.Objective1Sprite);
        failed.Objective1Check = Add<tk2dSprite>("Objective1Check", failed.Objective1Sprite);
        failed.Objective2Sprite = Add<tk2dSlicedSprite>("Objective2Sprite", failed);
        failed.Title2 = Add<TextMeshPro>("Title2", failed.Objective2Sprite);
        failed.Objective2Check = Add<tk2dSprite>("Objective2Check", failed.Objective2Sprite);
        Add<formMistake>("mistake", level, false);

        // Waking follows creation order: Main wakes first and sets Main.main before the other menu
        // scripts, and the level scene wakes after the menu. Forms created inactive wake only when
        // switched on.
        menu.gameObject.SetActive(true);
        level.gameObject.SetActive(true);
    } // Build()

    /// <summary>
    /// Returns the earliest-created object with this name, inactive ones included; no match throws
    /// InvalidOperationException, which Program prints.
    /// </summary>
    public static GameObject Find(string name)
    {
        return Engine.objects.First(o => o.name == name);
    }

    public static void Do(string line)
    {
        // Repeated spaces are dropped, so a blank line has no words and ends in the default case.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length == 0 ? "" : words[0])
        {
            case "click":
                // The message goes to every component; a string argument is converted to the
                // method's parameter type with invariant culture, so "0.5" reaches a float
                // parameter as 0.5.
                Find(words[1]).SendMessage(words[2], words.Length > 3 ? words[3] : null);
                break;
            case "release":
                Find(words[1]).GetComponent<tk2dUIItem>().Release();
                break;
            case "type":
                // The rest of the line is rejoined with single spaces: "type edName Ann  Lee" sets
                // "Ann Lee"; with no further words the text becomes empty.
                Find(words[1]).GetComponent<InputField>().text = string.Join(" ", words.Skip(2));
                break;
            case "key":
                // Only the frame that follows reports this key through GetKeyUp; the frame after
                // clears it. A name outside KeyCode throws.
                Input.ReleaseKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "slide":
                // Invariant parsing needs a dot, so "0,5" fails. OnScroll fires only on a change,
                // so sliding to the current value does nothing.
                Find(words[1]).GetComponent<tk2dUIScrollbar>().Value = float.Parse(words[2], CultureInfo.InvariantCulture);
                break;
            case "toggle":
                // Any word other than "on" turns it off; OnToggle fires only on a change.
                Find(words[1]).GetComponent<tk2dUIToggleButton>().IsOn = words[2] == "on";
                break;
            case "choose":
                Find(words[1]).GetComponent<tk2dUIToggleButtonGroup>().SelectedIndex = int.Parse(words[2]);
                break;
            case "open":
                // Switching the dialog on wakes its scripts here. After this line's single frame
                // its scale is 0.1 of full size, and it reaches full size about ten frames in.
                Utils.ShowDialog(Find(words[1]), 0, 0.5f, true);
                break;
            case "board":
                Board(words);
                break;
            case "wait":
                // Runs whole 0.05 s frames, rounding up: "wait 1" runs 20 frames and "wait 0.12"
                // runs 3; the tolerance keeps float drift from adding one.
                Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                return;
            case "show":
                // ToList takes a snapshot of the roots; inactive roots print nothing.
                foreach (var root in Engine.objects.Where(o => o.transform.parent == null).ToList())
                    Show(root.transform, "");
                return;
            default:
                Console.WriteLine("unknown line: " + line);
                return;
        }
        // Each action line gets one frame, so Update methods and due timers react before the next
        // line is read.
        Engine.Frame();
    } // Do()

    /// <summary>
    /// Expects table, deck and turned counts, then score and stars, then tasks as Kind or
    /// Kind:Goal, e.g. "board 3 20 1 150 2 ClearTable Score:500"; a task without a goal gets 0.
    /// </summary>
    static void Board(string[] words)
    {
        var board = CardBoard.instance;
        Cards(board.Mesa, "TableCard", int.Parse(words[1]), true);
        Cards(board.Deck, "DeckCard", int.Parse(words[2]), false);
        Cards(board.DeckVirado, "TurnedCard", int.Parse(words[3]), true);
        board.Stats.Score = int.Parse(words[4]);
        board.Stats.TotalStars = int.Parse(words[5]);
        // The task list is replaced, not extended, and every new task starts not completed.
        BoardTasks.instance.BoardTasksList = words.Skip(6).Select(w => w.Split(':')).Select(w => new BoardTask
        {
            Kind = Enum.Parse<BoardTaskKind>(w[0]),
            Goal = w.Length > 1 ? int.Parse(w[1]) : 0
        }).ToList();
        Card.UpdateGraphics();
    } // Board()

    /// <summary>
    /// Old cards are switched off and dropped from the list, but their objects stay in Engine's
    /// object list.
    /// </summary>
    static void Cards(List<Card> cards, string name, int count, bool faceUp)
    {
        foreach (var card in cards)
            card.gameObject.SetActive(false);
        cards.Clear();
        for (int i = 0; i < count; i++)
        {
            var card = Add<tk2dSprite>(name + i, CardBoard.instance).gameObject.AddComponent<Card>();
            // Rank cycles every card and suit every 13 cards: i = 14 gives "2H", i = 51 "KC", and
            // i = 52 starts again at "AS".
            card.Face = "A23456789TJQK"[i % 13] + "SHDC".Substring(i / 13 % 4, 1);
            card.FaceUp = faceUp;
            cards.Add(card);
        }
    } // Cards()

    static void Show(Transform transform, string indent)
    {
        // An inactive object is skipped with its whole subtree, even children flagged active.
        if (!transform.gameObject.activeSelf)
            return;
        var text = transform.GetComponent<TextMeshPro>()?.text ?? transform.GetComponent<InputField>()?.text;
        var sprite = transform.GetComponent<tk2dSprite>();
        // Scale prints with one decimal, e.g. "(0.1, 0.1, 0.1)"; children follow, indented two
        // more spaces.
        Console.WriteLine(indent + transform.gameObject.name + " scale " + transform.localScale
            + (text != null ? " text \"" + text + "\"" : "") + (sprite ? " sprite " + sprite.spriteName : ""));
        for (int i = 0; i < transform.childCount; i++)
            Show(transform.GetChild(i), indent + "  ");
    } // Show()
} // Example
