using UnityEngine;

public class Level : MonoBehaviour
{
    public static Level instance;

    public formLevelFailed dialogLevelFailed;
    public GameObject Hud;

    // Use this for initialization
    void Awake()
    {
        instance = this;
    } // Awake()

    public void HideHud()
    {
        Hud.SetActive(false);
    } // HideHud()
} // Level
