/*
 * Options menu. It fills its labels from the options_menu text entries, adding the three volume
 * values. From it the player opens the display settings or the language screen. The settings are
 * saved when the menu is closed and before leaving for the language screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OptionsMenuScr : MonoBehaviour
{

    public Text[] optionsTxt;
    public Button display, language , exitB;

    public GameObject displaySettingCanvas;

    // Start is called before the first frame update
    void Start()
    {
        // Hooked once, since Start runs only the first time the object is enabled.
        language.onClick.AddListener(ChangeLanguageScreen);

    }

    /// <summary>
    /// Listeners are added on every enable, so the ones from an earlier opening are removed first.
    /// </summary>
    private void OnEnable()
    {
        // The display button is found by the name display_button, so the scene object must keep
        // that name.
        GameObject.Find("display_button").GetComponent<Button>().onClick.RemoveListener(DisplaySettings);
        GameObject.Find("display_button").GetComponent<Button>().onClick.AddListener(DisplaySettings);

        refreshTxt();

        exitB.onClick.RemoveListener(SaveAndExit);
        exitB.onClick.AddListener(SaveAndExit);
    }

    public void refreshTxt()
    {
        // Each volume is shown as text cut to its first three characters, so 10 stays 10 and a
        // value printed as 2.55 shows as 2.5.
        string[] settingsStrings = { GameData.settings.masterVolume.ToString(), GameData.settings.sfxVolume.ToString(), GameData.settings.musicVolume.ToString() };
        for (int i = 0; i < settingsStrings.Length; i++)
        {
            if (settingsStrings[i].Length > 3)
            {
                settingsStrings[i] = settingsStrings[i].Substring(0, 3);
            }
        }

        // optionsTxt needs at least seven entries; entries 1 to 3 carry the master, sfx and music
        // volume after their label.
        optionsTxt[0].text = SetTxt.GetTextFromLine("options_menu", 0);

        optionsTxt[1].text = SetTxt.GetTextFromLine("options_menu", 1) + " " + settingsStrings[0];
        optionsTxt[2].text = SetTxt.GetTextFromLine("options_menu", 2) + " " + settingsStrings[1];
        optionsTxt[3].text = SetTxt.GetTextFromLine("options_menu", 3) + " " + settingsStrings[2];

        optionsTxt[4].text = SetTxt.GetTextFromLine("options_menu", 4);

        optionsTxt[5].text = SetTxt.GetTextFromLine("options_menu", 5);
        optionsTxt[6].text = SetTxt.GetTextFromLine("options_menu", 6);
    }

    public void ChangeLanguageScreen()
    {
        // Settings are saved before the load so the language screen's Start reads the current
        // values.
        GameSettings sett = GameData.settings;

        GameData.settings.SaveSettings(sett);

        SceneManager.LoadScene("language_selector");
    }
    public void DisplaySettings()
    {
        // Swaps this menu for the display settings canvas.
        displaySettingCanvas.SetActive(true);
        this.gameObject.SetActive(false);
    }

    public void SaveAndExit()
    {
        GameSettings sett = GameData.settings;

        GameData.settings.SaveSettings(sett);

        this.gameObject.SetActive(false);
    }
}
