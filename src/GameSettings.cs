/*
 * Serializable player settings, stored as JSON in gamesettings.txt under the persistent data path.
 * ImportSettings loads that file into GameData.settings only when the file exists.
 * SetDefaultSettings builds a fresh set instead, and SaveSettings writes a given set back to the
 * file. Volumes use a 0 to 10 scale and are turned into a 0 to 1 factor by multiplying by 0.1.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class GameSettings {

    public string language;
    public Resolution resolution;
    public int[] screenSize;
    public float sfxVolume, musicVolume, masterVolume;
    public bool muteSound, fullScreen;

   


    public void ImportSettings()
    {
        if (CheckSavedGameSettings())
        {
            GameData.settings = LoadSettings();
        }
    }

    /// <summary>
    /// A missing or malformed file throws here. This also copies the language into GameData and
    /// applies the loaded master volume to the listener.
    /// </summary>
    public GameSettings   LoadSettings()
    {
        GameSettings tmp;
        tmp = JsonUtility.FromJson<GameSettings>(File.ReadAllText(Application.persistentDataPath + "/gamesettings.txt"));
        GameData.language = tmp.language;
        AudioListener.volume = tmp.masterVolume * 0.1f;
        return tmp;
    }

    public void SaveSettings(GameSettings gS)
    {
        // Before serializing, screenSize is filled from the resolution as a width and height pair.
        gS.screenSize = new int[] { gS.resolution.width, gS.resolution.height };
        string json = JsonUtility.ToJson(gS);
        File.WriteAllText(Application.persistentDataPath + "/gamesettings.txt", json);
    }

    public bool CheckSavedGameSettings()
    {
        return File.Exists(Application.persistentDataPath + "/gamesettings.txt");
    }

    public void SetDefaultSettings()
    {

        GameSettings tmp = new GameSettings();
        tmp.language = "eng";
        tmp.resolution = new Resolution();
        tmp.resolution = Screen.currentResolution;
        tmp.sfxVolume = 6f;
        tmp.musicVolume = 6f;
        // With these defaults, master 10 gives a listener volume of 1, and sfx and music 6 each
        // give a factor of 0.6 where they are applied.
        tmp.masterVolume = 10f;
        tmp.fullScreen = true;
        GameData.settings = tmp;
        GameData.language = GameData.settings.language;
    }


    public void SetVolumeSetting()
    {
        // A master setting of 5 gives a listener volume of 0.5.
        AudioListener.volume = GameData.settings.masterVolume * 0.1f;
    }
     




}//end
