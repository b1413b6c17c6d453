/*
 * Loads a scene by name, first turning on the loading screen when the style is ScreenLoading.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
    public static Loading instance;

    public GameObject LoadingScreen;

    // Use this for initialization
    void Awake()
    {
        instance = this;
    } // Awake()

    public void LoadLevel(string name, LoadingStyle style)
    {
        if (style == LoadingStyle.ScreenLoading)
            LoadingScreen.SetActive(true);

        Application.LoadLevel(name);
    } // LoadLevel()
} // Loading
