using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public static MainMenu instance;

    public formError formError;
    public GameObject formPlayers;

    // Use this for initialization
    void Awake()
    {
        instance = this;
    } // Awake()
} // MainMenu
