/*
 * Opens store pages for other games from three button handlers and reports each click to Unity
 * Analytics as a "MoreGames" custom event. The event's "Game" parameter carries the game's title.
 * The handlers take no arguments, so they can be wired directly to UI buttons.
 */
using UnityEngine;
using UnityEngine.Cloud.Analytics;
using System.Collections.Generic;

public class formExtras : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void TalesOfTheOrient()
    {
        Application.OpenURL("http://www.bigfishgames.com/games/7857/tales-of-the-orient-the-rising-sun/");

        // Every handler sends the same event name and changes only the "Game" value, so clicks for
        // different games are told apart by that parameter alone.
        UnityAnalytics.CustomEvent("MoreGames",
            new Dictionary<string, object>() { {"Game", "Tales of the Orient - The Rising Sun"} });
    } // TalesOfTheOrient()

    public void DreamsOfaGeisha()
    {
        Application.OpenURL("http://www.bigfishgames.com/games/6285/dreams-of-a-geisha/");

        UnityAnalytics.CustomEvent("MoreGames",
            new Dictionary<string, object>() { { "Game", "Dreams of a Geisha" }});
    } // DreamsOfaGeisha()

    public void JoanOfArc()
    {
        Application.OpenURL("http://www.bigfishgames.com/games/7545/heroes-from-the-past-joan-of-arc/");

        UnityAnalytics.CustomEvent("MoreGames",
            new Dictionary<string, object>() { { "Game", "Heroes from the Past - Joan of Arc" }});
    } // JoanOfArc()

} // formExtras
