/*
 * Base class for the game tests. The constructor points Application.persistentDataPath at a new
 * temporary folder, sends console output to Output and then calls Example.Build. The helpers feed
 * script lines to Example.Do and read back object state. Parallel runs are turned off because the
 * console writer and the data path are global.
 */
using System;
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the start does, in a save folder of its own.
public abstract class GameTest
{
    protected readonly StringWriter Output = new StringWriter();

    protected GameTest()
    {
        // This must be set before Example.Build, so the game's files land in the empty folder.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Console.SetOut(Output);
        Example.Build();
    }

    protected static void Do(params string[] lines) => Array.ForEach(lines, Example.Do);
    protected static void CreatePlayer(string name) => Do("open createPlayer", "type edName " + name, "key Return", "wait 1");
    protected static bool Active(string name) => Example.Find(name).activeSelf;
    protected static string Text(string name) => Example.Find(name).GetComponent<TextMeshPro>().text;
    protected static string Sprite(string name) => Example.Find(name).GetComponent<tk2dSprite>().spriteName;
}
