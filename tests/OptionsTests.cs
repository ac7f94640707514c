/*
 * Tests the options menu and the video options panel from start to finish. Helper methods build
 * each panel from bare GameObjects and wire its serialized fields. The Fact methods then press
 * buttons through OnPointerClick and check the label text, audio levels, Screen state and the JSON
 * that gamesettings.txt holds under dataPath. The fields options, videoPanel, music, video and
 * previous are filled by OptionsMenu or BuildVideoOptions and read by later helpers. So
 * VolumeButton needs OptionsMenu to have run first, and VideoButton and Apply need
 * BuildVideoOptions.
 */
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class OptionsTests : GameTest
{
    /// <summary>
    /// Set by OptionsMenu and read by VolumeButton and the tests; music is the source whose volume
    /// the music setting is checked against.
    /// </summary>
    OptionsMenuScr options;
    GameObject videoPanel;
    AudioSource music;

    /// <summary>
    /// Builds the options menu: seven text lines, the display, language and exit buttons, and the
    /// video panel the display button opens. The menu is activated only after every field is
    /// assigned and a frame is stepped, so its labels are already filled when the caller asserts
    /// them.
    /// </summary>
    Button OptionsMenu()
    {
        Sfx();
        music = Add<AudioSource>("MusicPlayer");
        Button display = Add<Button>("display_button");
        videoPanel = Make("video_panel", null, false);
        GameObject menu = Make("options", null, false);
        options = menu.AddComponent<OptionsMenuScr>();
        options.optionsTxt = new Text[7];
        for (int i = 0; i < 7; i++) options.optionsTxt[i] = Add<Text>("line" + i, menu);
        options.display = display;
        options.language = Add<Button>("language", menu);
        options.exitB = Add<Button>("exit", menu);
        options.displaySettingCanvas = videoPanel;
        menu.SetActive(true);
        Frames();
        return display;
    }

    /// <summary>
    /// Creates one volume step button under the options menu. add chooses plus or minus, the three
    /// flags choose which level it changes, and controllObject points it back at the menu whose
    /// labels change with it.
    /// </summary>
    VolumeAddSubButton VolumeButton(bool add, bool master, bool sfx, bool music)
    {
        var b = Make("volume", options.gameObject, false).AddComponent<VolumeAddSubButton>();
        (b.Add, b.master, b.sfx, b.music, b.controllObject) = (add, master, sfx, music, options.gameObject);
        // The Button is added and the object activated only after the fields above are set, so the
        // component is enabled with its configuration already in place.
        b.gameObject.AddComponent<Button>();
        b.gameObject.SetActive(true);
        Frames();
        return b;
    }

    [Fact]
    public void OptionsAndVolume()
    {
        Button display = OptionsMenu();
        // These labels show the settings as they stand before any click: master 10 and effects 6.
        Assert.Equal("Master volume: 10", options.optionsTxt[1].text);
        Assert.Equal("Effects volume: 6", options.optionsTxt[2].text);

        // One minus click on master and one plus click on music take master from 10 to 9 and music
        // to 7.
        VolumeButton(false, true, false, false).GetComponent<Button>().OnPointerClick(Left);
        VolumeButton(true, false, false, true).GetComponent<Button>().OnPointerClick(Left);
        Assert.Equal("Master volume: 9", options.optionsTxt[1].text);
        Assert.Equal("Music volume: 7", options.optionsTxt[3].text);
        // Levels are applied as tenths: master 9 sets AudioListener.volume to 0.9 and music 7 sets
        // the music source to 0.7, compared to five decimal places.
        Assert.Equal(0.9f, AudioListener.volume, 5);
        Assert.Equal(0.7f, music.volume, 5);

        // Exit hides the menu and writes the settings file, which must now hold the lowered master
        // volume.
        options.exitB.OnPointerClick(Left);
        Assert.False(options.gameObject.activeSelf);
        Assert.Contains("\"masterVolume\":9", File.ReadAllText(dataPath + "/gamesettings.txt"));

        // The menu is re-enabled by hand because exit hid it; the display button then swaps the
        // menu for the video panel.
        options.gameObject.SetActive(true);
        display.OnPointerClick(Left);
        Assert.True(videoPanel.activeSelf);
        Assert.False(options.gameObject.activeSelf);

        // The language is set directly, and the language button then saves it and loads
        // language_selector; the extra frame lets the scene load take effect before the active
        // scene name is read.
        GameData.settings.language = "pl";
        options.language.OnPointerClick(Left);
        Frames();
        Assert.Equal("language_selector", SceneManager.GetActiveScene().name);
        Assert.Contains("\"language\":\"pl\"", File.ReadAllText(dataPath + "/gamesettings.txt"));
    }

    [Fact]
    public void VolumesClampAtZeroAndTen()
    {
        OptionsMenu();
        // Effects is forced to 0 so that a minus click tests the lower bound, while master is
        // already 10 so that a plus click tests the upper bound; both values must stay where they
        // were.
        GameData.settings.sfxVolume = 0;
        VolumeButton(true, true, false, false).GetComponent<Button>().OnPointerClick(Left);
        VolumeButton(false, false, true, false).GetComponent<Button>().OnPointerClick(Left);
        Assert.Equal(10, GameData.settings.masterVolume);
        Assert.Equal(0, GameData.settings.sfxVolume);
        Assert.Equal("Effects volume: 0", options.optionsTxt[2].text);
    }

    /// <summary>
    /// Set by BuildVideoOptions: video is the panel under test and previous is the panel its back
    /// button returns to.
    /// </summary>
    VideoOptionsScr video;
    GameObject previous;

    /// <summary>
    /// Gives the button a Text child, so the panel can set its caption and the test can read it
    /// through GetChild(0).
    /// </summary>
    Button Child(string name, GameObject parent)
    {
        Button b = Add<Button>(name, parent);
        Add<Text>(name + " label", b.gameObject);
        return b;
    }

    /// <summary>
    /// Builds a confirmation pop-up template with yes and no texts and buttons, then the video
    /// panel that points at it and at the previous panel. The EventSystem exists because the test
    /// checks that confirming clears EventSystem.current's selection.
    /// </summary>
    void BuildVideoOptions()
    {
        Add<EventSystem>("EventSystem");
        GameObject pop = Make("pop", null, false);
        var window = pop.AddComponent<VideoPopWindow>();
        (window.yesB, window.noB, window.mainTxt) = (Add<Text>("yes", pop), Add<Text>("no", pop), Add<Text>("main", pop));
        (window.yesFun, window.noFun) = (Add<Button>("yes button", pop), Add<Button>("no button", pop));
        pop.SetActive(true);
        // The template is registered under Prefabs/pop_window so the panel can spawn it; Apply
        // finds the spawned copy by the name pop_vid.
        EngineHost.RegisterPrefab("Prefabs/pop_window", pop);
        previous = Make("options panel", null, false);
        GameObject panel = Make("video", null, false);
        video = panel.AddComponent<VideoOptionsScr>();
        video.popWindow = pop;
        video.previusCanvas = previous;
        video.staticTxt = new[] { Add<Text>("static0", panel), Add<Text>("static1", panel) };
        (video.resText, video.fulscreenTxt) = (Add<Text>("res", panel), Add<Text>("mode", panel));
        (video.apply, video.back) = (Child("apply", panel).gameObject, Child("back", panel).gameObject);
        panel.SetActive(true);
        Frames();
    }

    /// <summary>
    /// Adds one step button to the video panel and clicks it at once. add picks the Add direction
    /// and Sub is always its opposite; changeRes or changeWindow picks resolution or window mode.
    /// </summary>
    void VideoButton(bool add, bool changeRes, bool changeWindow)
    {
        var b = Make("step", video.gameObject, false).AddComponent<VideoOptionsAddSubButtton>();
        (b.videoScr, b.Add, b.Sub, b.changeRes, b.changeWindow) = (video, add, !add, changeRes, changeWindow);
        b.gameObject.AddComponent<Button>();
        b.gameObject.SetActive(true);
        Frames();
        b.GetComponent<Button>().OnPointerClick(Left);
    }

    /// <summary>
    /// Presses apply, steps a frame so the confirmation window exists, and returns it for the
    /// caller to answer or let time out.
    /// </summary>
    VideoPopWindow Apply()
    {
        video.apply.GetComponent<Button>().OnPointerClick(Left);
        Frames();
        return GameObject.Find("pop_vid").GetComponent<VideoPopWindow>();
    }

    [Fact]
    public void VideoOptions()
    {
        BuildVideoOptions();
        // Starting state is 1920 x 1080 at 60 Hz in full screen, with the apply caption set on its
        // label child.
        Assert.Equal("1920 x 1080  60 Hz", video.resText.text);
        Assert.Equal("Full screen", video.fulscreenTxt.text);
        Assert.Equal("Apply", video.apply.transform.GetChild(0).GetComponent<Text>().text);

        // One resolution step down gives 1600 x 900, and one window-mode step gives Window.
        VideoButton(false, true, false);
        VideoButton(true, false, true);
        Assert.Equal("1600 x 900  60 Hz", video.resText.text);
        Assert.Equal("Window", video.fulscreenTxt.text);

        VideoPopWindow pop = Apply();
        // Apply changes Screen immediately, and the confirmation window starts its countdown at
        // 15.
        Assert.Equal((1600, 900, false), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Equal("Keep these settings?\n\n15", pop.mainTxt.text);
        // The yes button is selected first so that the test can see confirming clear the
        // selection.
        EventSystem.current.SetSelectedGameObject(pop.yesFun.gameObject);
        pop.yesFun.OnPointerClick(Left);
        Frames();

        // Confirming removes the window and writes the new size and window mode to the settings
        // file.
        Assert.Null(GameObject.Find("pop_vid"));
        Assert.Null(EventSystem.current.currentSelectedGameObject);
        string saved = File.ReadAllText(dataPath + "/gamesettings.txt");
        Assert.Contains("\"screenSize\":[1600,900]", saved);
        Assert.Contains("\"fullScreen\":false", saved);

        // Back shows the previous panel and hides this one; the panel is re-enabled so that a
        // second apply can be checked to leave exactly one VideoPopWindow.
        video.back.GetComponent<Button>().OnPointerClick(Left);
        Assert.True(previous.activeSelf);
        Assert.False(video.gameObject.activeSelf);
        video.gameObject.SetActive(true);
        video.apply.GetComponent<Button>().OnPointerClick(Left);
        Assert.Single(Object.FindObjectsOfType<VideoPopWindow>());
    }

    [Fact]
    public void VideoOptionsNoOrTimeoutRestores()
    {
        BuildVideoOptions();
        VideoButton(false, true, false);
        VideoButton(true, false, true);
        // Answering no returns Screen and both labels to 1920 x 1080 full screen and removes the
        // window.
        Apply().noFun.OnPointerClick(Left);
        Frames();
        Assert.Equal((1920, 1080, true), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Equal("1920 x 1080  60 Hz", video.resText.text);
        Assert.Equal("Full screen", video.fulscreenTxt.text);
        Assert.Null(GameObject.Find("pop_vid"));

        // Left unanswered, fourteen frames at 1.01 take the countdown from 15 to 1 and one more
        // ends it: the width goes back to 1920.
        VideoButton(false, true, false);
        VideoPopWindow pop = Apply();
        Frames(14, 1.01f);
        Assert.Equal("Keep these settings?\n\n1", pop.mainTxt.text);
        Frames(1, 1.01f);
        Assert.Equal(1920, Screen.width);
        // Neither the earlier no nor the timeout has written a settings file.
        Assert.False(File.Exists(dataPath + "/gamesettings.txt"));
    }

    [Fact]
    public void ResolutionStepsClampAtBothEnds()
    {
        BuildVideoOptions();
        // Plus from the starting 1920 x 1080 leaves it unchanged, and three minus steps from there
        // end on 1280 x 720.
        VideoButton(true, true, false);
        Assert.Equal("1920 x 1080  60 Hz", video.resText.text);
        VideoButton(false, true, false);
        VideoButton(false, true, false);
        VideoButton(false, true, false);
        Assert.Equal("1280 x 720  60 Hz", video.resText.text);
    }
}
