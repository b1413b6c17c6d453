using UnityEngine;
using I2.Loc;
using TMPro;

public class formError : MonoBehaviour {

    public TextMeshPro message;

    #region static
    public static formError instance;
    #endregion

	// Use this for initialization
	void Awake () {
        // The last instance to wake becomes the one that static callers reach.
        instance = this;
	}	

	// Update is called once per frame
	void Update () {
	
	}

    public void Show(string text)
    {
        // Text is set before the dialog opens so the old message never shows.
        message.text = text;
        Utils.ShowDialog(gameObject, 0, 1, true);
    }
}
