using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void Boot()
    {
        GameData.settings = new GameSettings();
        Make("loader").AddComponent<StartSettingLoaderScr>();
        Frames(2);
        Assert.Equal("language_selector", SceneManager.GetActiveScene().name);

        var saved = new GameSettings { language = "pl", masterVolume = 4, sfxVolume = 5, musicVolume = 3 };
        saved.SaveSettings(saved);
        EngineHost.Reset(dataPath);
        GameData.settings = new GameSettings();
        GameData.language = "";
        Make("loader").AddComponent<StartSettingLoaderScr>();
        Frames(2);

        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        Assert.Equal("pl", GameData.language);
        Assert.Equal(3, GameData.settings.musicVolume);
    }
}
