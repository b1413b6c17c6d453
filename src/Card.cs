using UnityEngine;
using System.Linq;

public class Card : MonoBehaviour
{
    public string Face;
    public bool FaceUp;

    /// <summary>
    /// Every card on the board shows the chosen back while face down and the chosen front while face up.
    /// </summary>
    public static void UpdateGraphics()
    {
        // The menu scene has no board.
        if (!CardBoard.instance)
            return;

        foreach (var _Card in CardBoard.instance.Mesa.Concat(CardBoard.instance.Deck).Concat(CardBoard.instance.DeckVirado))
            _Card.GetComponent<tk2dSprite>().SetSprite(_Card.FaceUp
                ? "front" + Main.main.SaveData.CardFront + "_" + _Card.Face
                : "back" + Main.main.SaveData.CardDeck);
    } // UpdateGraphics()
} // Card
