/*
 * Checks the start-up flow: the settings loader picking the first scene, the language selector
 * screen, and its flag buttons. LanguageScreen builds the selector UI inactive with two
 * LangButtons, each with a flag child, then activates it for one frame. SavedSettings reads the
 * JSON settings file back from dataPath so tests can check what was written.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void Boot()
    {
        GameData.settings = new GameSettings();
        Make("loader").AddComponent<StartSettingLoaderScr>();
        // With no saved settings file, the loader goes to language_selector.
        Frames(2);
        Assert.Equal("language_selector", SceneManager.GetActiveScene().name);

        var saved = new GameSettings { language = "pl", masterVolume = 4, sfxVolume = 5, musicVolume = 3 };
        saved.SaveSettings(saved);
        // After the save, the host is reset over the same dataPath and the globals are cleared, so
        // the second loader has to take the language, the volumes and the main_menu scene from the
        // file; the listener volume 0.4 is masterVolume 4 out of 10.
        EngineHost.Reset(dataPath);
        GameData.settings = new GameSettings();
        GameData.language = "";
        Make("loader").AddComponent<StartSettingLoaderScr>();
        Frames(2);

        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        Assert.Equal("pl", GameData.language);
        Assert.Equal(3, GameData.settings.musicVolume);
        Assert.Equal(0.4f, AudioListener.volume, 5);
    }

    LangButton[] LanguageScreen(out LangSelector selector)
    {
        Sfx();
        GameObject screen = Make("lang_selector", null, false);
        selector = screen.AddComponent<LangSelector>();
        selector.langText = Add<Text>("lang_text", screen);
        selector.acceptButton = Add<Text>("accept_text", screen);
        selector.buttonScr = new LangButton[2];
        string[] languages = { "eng", "pl" };
        for (int i = 0; i < 2; i++)
        {
            LangButton button = Add<LangButton>("lang_" + languages[i], screen);
            button.language = languages[i];
            button.langSelector = selector;
            Make("flag", button.gameObject);
            selector.buttonScr[i] = button;
        }
        Add<Button>("acceptbutton", screen);
        screen.SetActive(true);
        Frames();
        return selector.buttonScr;
    }

    GameSettings SavedSettings()
    {
        return JsonUtility.FromJson<GameSettings>(File.ReadAllText(dataPath + "/gamesettings.txt"));
    }

    [Fact]
    public void ChooseLanguage()
    {
        GameData.settings = new GameSettings();
        LangButton[] flags = LanguageScreen(out LangSelector selector);
        // Opening the screen with fresh settings writes a default file: eng, sfx and music 6,
        // master 10, full screen.
        GameSettings first = SavedSettings();
        Assert.Equal(("eng", 6f, 6f, 10f, true), (first.language, first.sfxVolume, first.musicVolume, first.masterVolume, first.fullScreen));
        Assert.Equal("Language: English", selector.langText.text);

        // Clicking eng and then pl leaves pl selected: its flag stays at 0.8 scale, the other
        // returns to 1, and the texts switch to pl.
        flags[0].OnPointerClick(Left);
        flags[1].OnPointerClick(Left);
        Assert.Equal("Jezyk: polski", selector.langText.text);
        Assert.Equal("Akceptuj", selector.acceptButton.text);
        Assert.Equal(1f, flags[0].flag.transform.localScale.x);
        Assert.Equal(0.8f, flags[1].flag.transform.localScale.x);

        // Accept writes the choice to the file and loads main_menu.
        GameObject.Find("acceptbutton").GetComponent<Button>().OnPointerClick(Left);
        Frames();
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        Assert.Equal("pl", SavedSettings().language);
    }

    [Fact]
    public void LanguageScreenLoadsSavedSettings()
    {
        var saved = new GameSettings { language = "pl", masterVolume = 3 };
        saved.SaveSettings(saved);
        GameData.settings = new GameSettings();
        // The screen reads the saved file, so the text is in pl and the listener volume is 3/10 =
        // 0.3.
        LanguageScreen(out LangSelector selector);
        Assert.Equal("Jezyk: polski", selector.langText.text);
        Assert.Equal(0.3f, AudioListener.volume, 5);
    }

    [Fact]
    public void HoverShrinksAFlagUntilItIsLeftUnlessPressed()
    {
        LangButton[] flags = LanguageScreen(out LangSelector selector);
        // Hover shrinks a flag to 0.8 and exit restores it, but after a click, exit keeps it
        // shrunk.
        flags[0].OnPointerEnter(Left);
        Assert.Equal(0.8f, flags[0].flag.transform.localScale.x);
        flags[0].OnPointerExit(Left);
        Assert.Equal(1f, flags[0].flag.transform.localScale.x);
        flags[0].OnPointerClick(Left);
        flags[0].OnPointerExit(Left);
        Assert.Equal(0.8f, flags[0].flag.transform.localScale.x);
    }
}
