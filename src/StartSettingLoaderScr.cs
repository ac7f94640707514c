/*
 * Routes at startup: with saved settings it loads them and opens the main menu, otherwise it sends
 * the player to the language selector first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartSettingLoaderScr : MonoBehaviour
{

    private void Start()
    {
        if (GameData.settings.CheckSavedGameSettings())
        {
            GameData.settings = GameData.settings.LoadSettings();

            SceneManager.LoadScene("main_menu");
        }
        else
        {
            SceneManager.LoadScene("language_selector");
        }
    }
}
