// Plays the Unity player's part for the game's start: builds the boot scene, runs frames, builds the
// language screen when it loads, picks a language and accepts it. Stops once main_menu is active.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The save folder defaults to save under the current directory and the language to eng; only eng
// and pl get buttons below, so any other value is never clicked and the run ends after 100 frames.
string folder = Path.GetFullPath(args.Length > 0 ? args[0] : "save");
string language = args.Length > 1 ? args[1] : "eng";
Directory.CreateDirectory(folder);
// Reset must come before any object or handler is set up, since it empties the world and clears
// the sceneLoaded handlers.
EngineHost.Reset(folder);

LangSelector selector = null;
LangButton choice = null;
SceneManager.sceneLoaded += (scene, mode) =>
{
    Console.WriteLine("scene: " + scene.name);
    if (scene.name != "language_selector") return;
    new GameObject("SFX").AddComponent<AudioSource>();
    selector = new GameObject("lang_selector").AddComponent<LangSelector>();
    selector.langText = new GameObject("lang_text").AddComponent<Text>();
    selector.acceptButton = new GameObject("accept_text").AddComponent<Text>();
    selector.buttonScr = new LangButton[2];
    string[] languages = { "eng", "pl" };
    for (int i = 0; i < languages.Length; i++)
    {
        LangButton button = new GameObject("lang_" + languages[i]).AddComponent<LangButton>();
        button.language = languages[i];
        button.langSelector = selector;
        new GameObject("flag").transform.SetParent(button.transform);
        selector.buttonScr[i] = button;
        if (languages[i] == language) choice = button;
    }
    new GameObject("acceptbutton").AddComponent<Button>();
};

void ShowTexts()
{
    Console.WriteLine("  " + selector.langText.text + " | " + selector.acceptButton.text);
}

new GameObject("boot").AddComponent<StartSettingLoaderScr>();
// At 1/60 s a frame, 100 frames give about 1.67 s of frame time; the loop ends sooner once
// main_menu is the active scene.
for (int frame = 0; frame < 100 && SceneManager.GetActiveScene().name != "main_menu"; frame++)
{
    EngineHost.Frame(1 / 60f);
    // Clicks only once the chosen button's flag is no longer null, and choice is then set to null
    // so both clicks happen a single time.
    if (choice != null && choice.flag != null)
    {
        ShowTexts();
        var click = new PointerEventData();
        choice.OnPointerClick(click);
        ShowTexts();
        GameObject.Find("acceptbutton").GetComponent<Button>().OnPointerClick(click);
        choice = null;
    }
}
Console.WriteLine("language: " + GameData.language);
