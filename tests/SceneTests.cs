/*
 * Exercises scene-level game components against the test engine host by building GameObjects,
 * wiring their fields, then driving them with direct calls, pointer events and Frames ticks. Many
 * objects are made inactive and activated only after their fields are set, so whatever runs on
 * activation sees the wiring. Prefabs that the code loads by path are supplied beforehand through
 * EngineHost.RegisterPrefab. Shared state such as GameData.node, GameData.itemInHand and the
 * recorded played lists carries effects from one step to the next within a test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

public class SceneTests : GameTest
{
    [Fact]
    public void FadeToAnotherPlace()
    {
        AudioSource sfx = Sfx();
        // A2 stays inactive until the tractor's two scenes are assigned, and the target scene
        // starts hidden so the later swap can be seen.
        GameObject a2 = Make("A2", null, false);
        a2.AddComponent<GameEventReader>();
        var tractor = a2.AddComponent<TracktorRunScr>();
        (tractor.thisScene, tractor.targetScene) = (Make("farm"), Make("field", null, false));
        a2.SetActive(true);
        GameObject curtain = Make("black_out", null, false);
        curtain.AddComponent<BlackOut>().blackCurtine = curtain.AddComponent<Image>();
        // The curtain is only registered as a prefab, and it stays inactive, so the BlackOut found
        // after the run is a separate active instance.
        EngineHost.RegisterPrefab("Prefabs/black_out", curtain);

        tractor.RunTractor();
        Assert.Equal("tractor", sfx.played.Last().clip.name);
        // The test expects this timeline: after 20 frames the curtain alpha is 0.8 and the old
        // scene is still shown, 6 more frames swap farm for field, 45 more bring alpha below 0.2,
        // and 10 more remove the fade object.
        Frames(20);
        BlackOut fade = Object.FindObjectOfType<BlackOut>();
        Assert.Equal(0.8f, fade.blackCurtine.color.a, 3);
        Assert.True(tractor.thisScene.activeSelf);
        Frames(6);
        Assert.Equal((false, true), (tractor.thisScene.activeSelf, tractor.targetScene.activeSelf));
        Frames(45);
        Assert.True(fade.blackCurtine.color.a < 0.2f);
        Frames(10);
        // Assert.False on a UnityEngine.Object passes once the object is destroyed, because its
        // bool conversion is false for destroyed objects.
        Assert.False(fade);
    }

    [Fact]
    public void SceneStateFromEvents()
    {
        // Only door_open is recorded before activation, so the plain reader shows door but not
        // lamp and hides wall, while the special reader, which lists both events, changes nothing
        // yet.
        GameData.node.gameEvents.Add("door_open");
        GameObject door = Make("door", null, false), lamp = Make("lamp", null, false), wall = Make("wall"), secret = Make("secret", null, false);
        GameObject readers = Make("readers", null, false);
        var reader = readers.AddComponent<GameEventReader>();
        (reader.eventToCheck, reader.objectsToActive, reader.objectsToDeactive) = (new[] { "door_open", "lamp_on" }, new[] { door, lamp }, new[] { wall });
        var special = readers.AddComponent<SpecialEventReader>();
        (special.eventToCheck, special.objectsToActive, special.objectsToDeactive) = (new[] { "door_open", "lamp_on" }, new[] { secret }, new[] { door });
        readers.SetActive(true);
        Assert.Equal((true, false, false, false), (door.activeSelf, lamp.activeSelf, wall.activeSelf, secret.activeSelf));

        // Once lamp_on is added, CheckAll lets the special reader show secret and hide door,
        // overriding what the plain reader did.
        MainFunction.AddGameEvent("lamp_on");
        special.CheckAll();
        Assert.Equal((true, false), (secret.activeSelf, door.activeSelf));

        // The wall is removed one frame after activation, and a second object whose nameS is
        // "wall" is removed the same way; toDestroyList holds the name once, not twice.
        wall.AddComponent<DestroyGameObject>();
        wall.SetActive(true);
        Frames();
        Assert.False(wall);
        GameObject again = Make("wall copy", null, false);
        again.AddComponent<ObjectStaus>().nameS = "wall";
        again.SetActive(true);
        Frames();
        Assert.False(again);
        Assert.Equal(new[] { "wall" }, GameData.node.toDestroyList);

        var ui = Add<HydroCompleteUi>("pump ui");
        // thisO points at the UI's own object, so closing it leaves the component destroyed after
        // a frame.
        ui.thisO = ui.gameObject;
        ui.CloseThisUi();
        Frames();
        Assert.False(ui);
    }

    [Fact]
    public void ElectricBoxOneTurnsIntoTheSecondStage()
    {
        GameObject stageTwo = Make("box two", null, false);
        EngineHost.RegisterPrefab("Prefabs/box two", stageTwo);
        var first = Make("box one", null, false).AddComponent<EletricBoxOne>();
        first.boxVerTwo = stageTwo;
        first.gameObject.SetActive(true);
        // Without Ebox01_done the box survives activation; after the event is added, CheckPuzz
        // replaces it with a clone of the registered stage-two prefab, found by its (Clone) name.
        Frames();
        Assert.True(first);
        GameData.node.gameEvents.Add("Ebox01_done");
        first.CheckPuzz();
        Frames();
        Assert.False(first);
        Assert.NotNull(GameObject.Find("box two(Clone)"));
    }

    [Fact]
    public void ClickActions()
    {
        AudioSource sfx = Sfx();
        GameObject on = Make("on", null, false), off = Make("off");
        var setActive = Add<OnClickSetActive>("switch");
        (setActive.toActive, setActive.toDeactive, setActive.hideAfterClick) = (new[] { on, null }, new[] { off }, true);
        setActive.OnPointerClick(Left);
        Assert.Equal((true, false, false), (on.activeSelf, off.activeSelf, setActive.gameObject.activeSelf));

        var tv = Add<TvPilotScr>("remote");
        (tv.pSideA, tv.pSideB) = (new[] { off }, new GameObject[] { on, null });
        tv.OnPointerClick(Left);
        Assert.Equal((false, true), (off.activeSelf, on.activeSelf));
        tv.OnPointerClick(Left);
        Assert.Equal((true, false), (off.activeSelf, on.activeSelf));

        GameObject note = Make("note", null, false);
        EngineHost.RegisterPrefab("Prefabs/note", note);
        var spawner = Add<OnClickInstatiate>("drawer");
        (spawner.instatiateObj, spawner.oneUse) = (note, true);
        spawner.OnPointerClick(Left);
        spawner.OnPointerClick(Left);
        Assert.Single(Object.FindObjectsOfType<RectTransform>(), t => t.name == "note(Clone)");
        Assert.True(MainFunction.CheckGameEvent("instatiateobjectnote"));

        var cupboard = Add<InteractObject>("cupboard");
        (cupboard.instatiateObject, cupboard.objectInstance) = (true, note);
        // Four cupboard clicks cycle three sounds, wrapping back to szafka0 on the fourth, and
        // each click spawns a note, so the earlier 1 plus 4 gives 5.
        for (int i = 0; i < 4; i++) cupboard.OnPointerClick(Left);
        Assert.Equal(new[] { "szafka0", "szafka1", "szafka2", "szafka0" }, sfx.played.TakeLast(4).Select(p => p.clip.name));
        Assert.Equal(5, Object.FindObjectsOfType<RectTransform>().Count(t => t.name == "note(Clone)"));

        // With an item in hand the click plays zap instead and spawns nothing, so the count stays
        // at 5.
        GameData.itemInHand = Item("pendrive");
        cupboard.OnPointerClick(Left);
        Assert.Equal("zap", sfx.played.Last().clip.name);
        Assert.Equal(5, Object.FindObjectsOfType<RectTransform>().Count(t => t.name == "note(Clone)"));
    }

    [Fact]
    public void ClickAndHoverSounds()
    {
        AudioSource sfx = Sfx();
        var bell = Add<PlaySoundOnClick>("bell");
        bell.soundName = "machine";
        bell.OnPointerClick(Left);
        var chimes = Add<PlaySoundOnClick>("chimes");
        (chimes.moreSound, chimes.soundsN) = (true, new[] { new AudioClip { name = "a" }, new AudioClip { name = "b" } });
        chimes.OnPointerClick(Left);
        chimes.OnPointerClick(Left);
        chimes.OnPointerClick(Left);
        Add<OnSelectPlaySound>("hover").OnPointerEnter(Left);
        Assert.Equal(new[] { "machine", "a", "b", "a", "nuts" }, sfx.played.Select(p => p.clip.name));
        Assert.Equal(0.36f, sfx.played.Last().volume, 5);

        // An item in hand silences both click players, so the count stays at five.
        GameData.itemInHand = Item("pendrive");
        bell.OnPointerClick(Left);
        chimes.OnPointerClick(Left);
        Assert.Equal(5, sfx.played.Count);

        GameObject prefab = Make("lamp", null, false);
        EngineHost.RegisterPrefab("Prefabs/lamp", prefab);
        // InstantiateObject returns the live clone and leaves no stray "New Game Object" behind.
        GameObject made = MainFunction.InstantiateObject("Prefabs", "lamp");
        Frames();
        Assert.True(made);
        Assert.Null(GameObject.Find("New Game Object"));
    }

    [Fact]
    public void CursorChanges()
    {
        var hover = Add<ColiderChangeCursor>("thing");
        var names = new System.Collections.Generic.List<string>();
        // On enter, take, look, use and move map to cur1 to cur4, and exit restores cur0.
        foreach (string kind in new[] { "take", "look", "use", "move" })
        {
            hover.curName = kind;
            hover.OnPointerEnter(Left);
            names.Add(Cursor.current.name);
        }
        hover.OnPointerExit(Left);
        names.Add(Cursor.current.name);
        Assert.Equal(new[] { "cur1", "cur2", "cur3", "cur4", "cur0" }, names);

        // With an item held, entering a look area and then leaving it still leaves cur3 in place.
        GameData.itemInHand = Item("pendrive");
        hover.curName = "look";
        hover.OnPointerEnter(Left);
        hover.OnPointerExit(Left);
        Assert.Equal("cur3", Cursor.current.name);
    }

    [Fact]
    public void UiCursorResetsWhenDestroyed()
    {
        var ui = Add<UiObjectChangeCursor>("button");
        ui.curName = "take";
        ui.OnPointerEnter(Left);
        Assert.Equal("cur1", Cursor.current.name);
        // Destroying the hovered UI object resets the cursor to cur0 without any exit event.
        Object.Destroy(ui.gameObject);
        Frames();
        Assert.Equal("cur0", Cursor.current.name);
    }

    [Fact]
    public void SoundAndMusic()
    {
        (GameData.settings.sfxVolume, GameData.settings.masterVolume) = (5, 8);
        AudioSource sfx = Sfx();
        // The expected 0.4 equals sfx 5/10 times master 8/10, with the second argument 1 leaving
        // it unchanged.
        PlaySound.PlayName("zap", 1);
        Assert.Equal(0.4f, sfx.played.Last().volume, 5);

        GameObject player = Make("music", null, false);
        var music = player.AddComponent<MusicPlayer>();
        music.mSource = player.AddComponent<AudioSource>();
        var monk = player.AddComponent<MonkSounds>();
        player.SetActive(true);
        Assert.Equal(0.5f, music.mSource.volume, 5);
        // After three frames the player has renamed its object and played three clips, with no
        // clip repeated back to back.
        Frames(3);
        Assert.Equal("MusicPlayer", player.name);
        string[] played = music.mSource.played.Select(p => p.clip.name).ToArray();
        Assert.Equal(3, played.Length);
        Assert.All(played.Zip(played.Skip(1)), pair => Assert.NotEqual(pair.First, pair.Second));
        Assert.Equal(0.6f, music.mSource.played.Last().volume, 5);
    }

    [Fact]
    public void VideoClips()
    {
        // The test expects playback to mute this source, to give its 0.6 to the video's audio, and
        // to restore the 0.6 afterwards.
        AudioSource music = Add<AudioSource>("MusicPlayer");
        music.volume = 0.6f;
        GameObject prefab = Make("VidPlayer", null, false);
        var vid = prefab.AddComponent<VidPlayerScr>();
        vid.playerV = prefab.AddComponent<VideoPlayer>();
        vid.anims = new[] { new VideoClip { name = "intro", length = 5 }, new VideoClip { name = "anim_drzwi", length = 1 } };
        EngineHost.RegisterPrefab("Prefabs/VidPlayer", prefab);
        Add<OnClickPlayVideo>("door").videoName = "anim_drzwi";
        Object.FindObjectOfType<OnClickPlayVideo>().OnPointerClick(Left);
        Frames();

        VidPlayerScr playing = Object.FindObjectOfType<VidPlayerScr>();
        Assert.Equal("anim_drzwi", playing.playerV.clip.name);
        Assert.Equal(0.6f, playing.playerV.GetDirectAudioVolume(0), 5);
        Assert.Equal(0, music.volume);
        // With 0.025 as the frame time, 30 frames are 0.75 s, under the 1 s clip, so the player
        // remains; 20 more reach 1.25 s and it is gone.
        Frames(30, 0.025f);
        Assert.True(playing);
        Frames(20, 0.025f);
        Assert.False(playing);
        Assert.Equal(0.6f, music.volume, 5);
    }
}
