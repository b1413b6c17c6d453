using UnityEngine;
using System.Collections.Generic;

public class CardBoard : MonoBehaviour
{
    public static CardBoard instance;

    public BoardStats Stats = new BoardStats();

    public List<Card> Mesa = new List<Card>();
    public List<Card> Deck = new List<Card>();
    public List<Card> DeckVirado = new List<Card>();

    public int PowerUps;

    public float PlayingTickCount;

    // Use this for initialization
    void Awake()
    {
        instance = this;
    } // Awake()

    // Update is called once per frame
    void Update()
    {
        PlayingTickCount += Time.deltaTime;
    } // Update()

    public void SavePowerUps()
    {
        Main.main.player.SaveData.PowerUps = PowerUps;
    } // SavePowerUps()
} // CardBoard
