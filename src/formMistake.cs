using UnityEngine;
using I2.Loc;
using TMPro;

public class formMistake : MonoBehaviour {

    // Use this for initialization
	void Start () {

    } // Start()

    // Update is called once per frame
	void Update () {
	
	}

    public void Show()
    {
        Utils.ShowDialog(gameObject, 0, 1, true);
    }

    public void Ok()
    {
        // Goes on to the failed dialog; this dialog is not closed here.
        Level.instance.dialogLevelFailed.Show();
        
    }
	
} // formMistake
