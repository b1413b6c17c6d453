/*
 * Keeps the level's objectives and marks each one done against the board: a ClearTable task when
 * the table has no cards, a Score task when the score reaches its goal.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoardTasks : MonoBehaviour
{
    public static BoardTasks instance;

    public List<BoardTask> BoardTasksList = new List<BoardTask>();

    // Use this for initialization
    void Awake()
    {
        instance = this;
    } // Awake()

    public void CheckTasks()
    {
        foreach (var _Task in BoardTasksList)
            _Task.Completed = _Task.Kind == BoardTaskKind.ClearTable
                ? CardBoard.instance.Mesa.Count == 0
                : CardBoard.instance.Stats.Score >= _Task.Goal;
    } // CheckTasks()
} // BoardTasks
