/*
 * Shows the level-complete dialog. Show writes a CSV line in debug builds and sends an analytics
 * event, fills in the objective labels, saves power-ups, hides the HUD and opens the dialog with a
 * jingle. After 0.6 s, StartShowStars hides the three stars, calls NextLevel and starts the
 * ShowStars coroutine. After another 1.6 s, ShowStars pops in as many stars as CardBoard's
 * TotalStars, half a second apart, each with its own sound.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using TMPro;
using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityEngine.Cloud.Analytics;
using System.Collections.Generic;

public class formLevelCompleted : MonoBehaviour
{
    public TextMeshPro TitleText;

    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;

    public GameObject btContinue;

    private int TotalGoldLevelCompleted;

    public TextMeshPro labelObjective1;
    public TextMeshPro labelObjective2;

    public Color labelColor;

    // Use this for initialization
	void Start ()
    {
        
	} // Start()

    // Update is called once per frame
	void Update ()
    {
	    
	} // Update()

    public void Show(int CartasNaMesa)
    {
        // Only debug builds append to log.csv; release builds skip the file entirely.
        if (Debug.isDebugBuild)
            Log();
 
        UnityAnalytics.CustomEvent("LevelCompleted",
            new Dictionary<string, object>() 
            { 
                {"level", Main.main.player.SaveData.ActiveLevel},
                {"stars",CardBoard.instance.Stats.TotalStars},
                {"score",CardBoard.instance.Stats.Score},
                {"gold",Main.main.player.SaveData.Gold},
            });


        // Index 0 is read without a count check, so BoardTasksList must hold at least one task
        // here.
        labelObjective1.text = BoardTasks.instance.BoardTasksList[0].TextFull;

        // With a single task, the whole parent of the second label is hidden rather than left
        // showing old text.
        if (BoardTasks.instance.BoardTasksList.Count > 1)
            labelObjective2.text = BoardTasks.instance.BoardTasksList[1].TextFull;
        else
            labelObjective2.transform.parent.gameObject.SetActive(false);

        CardBoard.instance.SavePowerUps();
        Level.instance.HideHud();

        Utils.ShowDialog(gameObject, 0.5f, 1f, true);

        MasterAudio.PlaySound("Level Completed Jingle");

        // Invoke looks the method up by name, so the string must match StartShowStars exactly.
        Invoke("StartShowStars", 0.6f);

    }
   
    public void StartShowStars()
    {
        // The stars start at zero scale so the tweens in ShowStars grow them from nothing; any
        // star the TotalStars count does not reach stays invisible.
        Star1.transform.localScale = Vector3.zero;
        Star2.transform.localScale = Vector3.zero;
        Star3.transform.localScale = Vector3.zero;

        // The analytics event and the CSV line were already sent in Show, so nothing NextLevel
        // changes in SaveData shows up in them.
        Main.main.player.NextLevel();

        // The string form of StartCoroutine passes 1.6f as the only argument, which becomes the
        // wait before the first star.
        StartCoroutine("ShowStars", 1.6f);
    }

    public IEnumerator ShowStars(float _Delay)
    {
        yield return new WaitForSeconds(_Delay);

       

       
        TotalGoldLevelCompleted = 0;

        float Delay = 0;

        // Each star grows for 0.5 s with a bounce, and star N starts 0.5 × (N−1) s after the wait.
        // With 3 stars the tweens start at 0, 0.5 and 1 s; with 0 stars none are shown.
        switch (CardBoard.instance.Stats.TotalStars)
        {
            case 0:
                break;
            case 1:
                Star1.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutBounce);
                MasterAudio.PlaySound("1Star");
                break;
            case 2:
                Star1.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutBounce);
                MasterAudio.PlaySound("1Star");

                Star2.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutBounce).
                    SetDelay(0.5f);
                MasterAudio.PlaySound("2Star", 1, null, 0.5f);

                Delay += 0.5f;
                break;
            case 3:
                Star1.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutBounce).SetDelay(Delay);
                MasterAudio.PlaySound("1Star", 1, null, Delay);

                Star2.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutBounce).SetDelay(Delay + 0.5f);
                MasterAudio.PlaySound("2Star", 1, null, Delay+0.5f);

                Star3.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutBounce).SetDelay(Delay + 1);
                Delay += 1;
                // Delay is raised to 1 before the third sound, so that sound starts together with
                // the third star's tween.
                MasterAudio.PlaySound("3Star", 3, null, Delay);
                break;

        }
        // The final wait covers the last star's 0.5 s tween plus one more second. For 2 stars it
        // is 0.5 + 0.5 + 1 = 2 s; for 3 stars it is 1 + 0.5 + 1 = 2.5 s.
        Delay += 0.5f;

        Delay++;
        yield return new WaitForSeconds(Delay);
    }

    public void Log()
    {
        // The column order must match the arguments of the string.Format below; fields are
        // separated by semicolons.
        var _Header = "User;Chapter;Level;LevelFileName;Time;CartasMesa;CartasDeck;CartasDeckVirado;Stars";

        string _Line = string.Format("{0};{1};{2};{3};{4};{5};{6};{7};{8}",
            Main.main.player.SaveData.Name,
            Main.main.player.SaveData.ActiveChapter,
            Main.main.player.SaveData.ActiveLevel,
            Main.main.player.SaveData.ActiveLevelFileName,

            CardBoard.instance.PlayingTickCount,
            CardBoard.instance.Mesa.Count,
            CardBoard.instance.Deck.Count,
            CardBoard.instance.DeckVirado.Count,
            CardBoard.instance.Stats.TotalStars);

        string _Log = string.Empty;

        // The whole file is read and rewritten on each call to append one line. The header is
        // added only when the file is missing or empty.
        if (File.Exists(Application.persistentDataPath + "/log.csv"))
            _Log = File.ReadAllText(Application.persistentDataPath + "/log.csv");

        if (_Log == string.Empty)
            _Log = _Header+"\n";

        _Log = _Log + _Line + "\n";

        File.WriteAllText(Application.persistentDataPath + "/log.csv", _Log);
    }
}
