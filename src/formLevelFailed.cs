/*
 * Shows the level-failed dialog. It sends a "LevelFailed" analytics event with the active level,
 * refreshes task states, and plays the failure jingle. Each objective ribbon is then marked done
 * or failed, with its check mark shown only when the task is completed. Retry reloads the "level"
 * scene behind the loading screen.
 */
using UnityEngine;
using I2.Loc;
using TMPro;
using DarkTonic.MasterAudio;
using UnityEngine.Cloud.Analytics;
using System.Collections.Generic;

public class formLevelFailed : MonoBehaviour {

    public TextMeshPro Title1;
    public tk2dSlicedSprite Objective1Sprite;
    public tk2dSprite Objective1Check;

    public TextMeshPro Title2;
    public tk2dSlicedSprite Objective2Sprite;
    public tk2dSprite Objective2Check;

    // Use this for initialization
	void Start () {
        
	} // Start()

    // Update is called once per frame
	void Update () {
	
	}

    public void Show()
    {
        UnityAnalytics.CustomEvent("LevelFailed",
            new Dictionary<string, object>() 
            { 
                {"level", Main.main.player.SaveData.ActiveLevel}
            });

        // CheckTasks runs before the ribbons are set, since the ribbons read each task's Completed
        // flag.
        BoardTasks.instance.CheckTasks();
        MasterAudio.PlaySound("Level Failed Jingle");
        
        // Index 0 is read without a check, so at least one task must exist.
        Title1.text = BoardTasks.instance.BoardTasksList[0].TextFull;
        Objective1Sprite.SetSprite(BoardTasks.instance.BoardTasksList[0].Completed ? "ribbon_task" : "ribbon_task_failed");
        Objective1Check.gameObject.SetActive(BoardTasks.instance.BoardTasksList[0].Completed);


        // With only one task, the second ribbon's object is hidden.
        if (BoardTasks.instance.BoardTasksList.Count > 1)
        {
            Title2.text = BoardTasks.instance.BoardTasksList[1].TextFull;

            Objective2Sprite.SetSprite(BoardTasks.instance.BoardTasksList[1].Completed ? "ribbon_task" : "ribbon_task_failed");
            Objective2Check.gameObject.SetActive(BoardTasks.instance.BoardTasksList[1].Completed);
        }
        else
            Objective2Sprite.transform.gameObject.SetActive(false);

        Utils.ShowDialog(gameObject, 0, 1, true);
    }

    public void Retry()
    {
        Loading.instance.LoadLevel("level", LoadingStyle.ScreenLoading);
    }
	
} // formLevelFailed
