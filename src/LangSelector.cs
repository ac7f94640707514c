/*
 * Language selection screen. It loads saved settings, or creates and saves defaults, then shows
 * its prompt in the current language. On accept it saves the settings and opens the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LangSelector : MonoBehaviour
{
    public Text acceptButton, langText;
    public LangButton[] buttonScr;


    public GameSettings tmpS;
    void Start()
    {
        // With no saved settings, defaults are written at once so the next start finds them.
        if (!GameData.settings.CheckSavedGameSettings())
        {
            Debug.Log("no settings");
            GameData.settings.SetDefaultSettings();
            GameData.settings.SaveSettings(GameData.settings);
        }
        else
        {
            GameData.settings = GameData.settings.LoadSettings();
            Debug.Log("setings avible");

        }

        SetLanguage();

        // The accept button is found by the name acceptbutton, so the scene object must keep that
        // name.
        GameObject.Find("acceptbutton").GetComponent<Button>().onClick.AddListener(AcceptFunc);
        tmpS = GameData.settings;
    }

    public void SetLanguage()
    {
        // Entries 0 and 1 of curlang give the label and the accept text; LangButton calls this
        // again after each change.
        langText.text = SetTxt.GetTextFromLine("curlang", 0);
        acceptButton.text = SetTxt.GetTextFromLine("curlang", 1);

    }

    public void ResetAllButtonSize()
    {
        foreach (LangButton scr in buttonScr)
        {
            scr.pressed = false;
            scr.ResetSize();
        }
    }

    public void AcceptFunc()
    {
      

        GameSettings sett = GameData.settings;

        GameData.settings.SaveSettings(sett);
        tmpS = sett;


        SceneManager.LoadScene("main_menu");
    }

   
}
