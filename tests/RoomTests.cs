/*
 * Tests the room-level scripts: the altar, the gem dial, the room E symbols, the three computer
 * screens and the doors. Each test wires components on bare GameObjects and drives them through
 * public methods or pointer handlers. It then checks recorded events, object state and
 * destruction. MusicAndVideoPlayer registers a VidPlayer prefab with two named clips, and the
 * tests that start a video check which clip the spawned player holds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

public class RoomTests : GameTest
{
    [Fact]
    public void Altar()
    {
        GameObject stairs = Make("stairs", null, false), niche = Make("niche", null, false);
        var altar = Add<AltarScr>("altar");
        (altar.mainReciver, altar.downStairs, altar.wneka_czacha) = (Add<GameEventReader>("reader").gameObject, stairs, niche);
        // With k1_s, k2_s and k4_s but no k3_s, CheckPuzzle changes nothing; adding k3_s solves it
        // and shows the stairs and the niche.
        GameData.node.gameEvents.AddRange(new[] { "k1_s", "k2_s", "k4_s" });
        altar.CheckPuzzle();
        Assert.Equal((false, false), (stairs.activeSelf, niche.activeSelf));
        Assert.Null(altar.GetComponent<FallAndDestroy>());

        GameData.node.gameEvents.Add("k3_s");
        altar.CheckPuzzle();
        Assert.True(MainFunction.CheckGameEvent("altar_solved"));
        Assert.Equal((true, true), (stairs.activeSelf, niche.activeSelf));
        // The altar gains a Rigidbody2D by frame 245, is destroyed by frame 255, and its name is
        // added to toDestroyList.
        Frames(245);
        Assert.NotNull(altar.GetComponent<Rigidbody2D>());
        Frames(10);
        Assert.False(altar);
        Assert.Contains("altar", GameData.node.toDestroyList);
    }

    [Fact]
    public void GemDial()
    {
        AudioSource sfx = Sfx();
        GameObject dial = Make("dial", null, false);
        var puzzle = dial.AddComponent<MolPuzzle>();
        puzzle.eventName = "gems_done";
        // Each tuple is container, conatinerName and level; the slots take row 4 - i and x 10 * i,
        // so the gem placed on slot 2 sits at x 20.
        var gems = new[] { ("ruby", "jade", 0), ("empty", "ruby", 0), ("jade", "empty", 0), ("amber", "opal", 1), ("opal", "amber", 1) };
        puzzle.slots = gems.Select((g, i) =>
        {
            var slot = Add<GemSlot>("slot" + i, dial);
            slot.gameObject.AddComponent<Image>();
            (slot.container, slot.conatinerName, slot.level, slot.row, slot.mainS) = (g.Item1, g.Item2, g.Item3, 4 - i, puzzle);
            slot.transform.localPosition = new Vector3(i * 10, 0, 0);
            return slot;
        }).ToArray();
        var gem = Add<GemMol>("gem", dial);
        (gem.curSlot, gem.mPuzz) = (puzzle.slots[2].gameObject, puzzle);
        var back = Add<ArrowTarcza>("back", dial);
        var forward = Add<ArrowTarcza>("forward", dial);
        (back.mS, back.value, forward.mS, forward.value) = (puzzle, -1, puzzle, 1);
        dial.SetActive(true);
        Frames();
        Assert.Equal(20, gem.transform.position.x);
        // Slot images show each container's sprite, so slot 1 shows empty.
        Assert.Equal("empty", puzzle.slots[1].GetComponent<Image>().sprite.name);

        // forward makes each slot take the container of the next slot in its level, wrapping at
        // the level's end. Level 0 goes from ruby, empty, jade to empty, jade, ruby, level 1
        // swaps, and stone_fall plays.
        forward.OnPointerClick(Left);
        Assert.Equal(new[] { "empty", "jade", "ruby", "opal", "amber" }, puzzle.slots.Select(s => s.container));
        Assert.Equal("empty", puzzle.slots[0].GetComponent<Image>().sprite.name);
        Assert.Equal("stone_fall", sfx.played.Last().clip.name);
        Assert.False(MainFunction.CheckGameEvent("gems_done"));
        // Two back steps rotate the other way twice, giving jade, ruby, empty and opal, amber.
        // This equals every conatinerName, so gems_done is recorded.
        back.OnPointerClick(Left);
        back.OnPointerClick(Left);
        Assert.Equal(new[] { "jade", "ruby", "empty", "opal", "amber" }, puzzle.slots.Select(s => s.container));
        Assert.True(MainFunction.CheckGameEvent("gems_done"));
    }

    /// <summary>
    /// Adds the MusicPlayer source and registers an inactive VidPlayer prefab under
    /// Prefabs/VidPlayer, whose clips are animacja_stol and anim_drzwi, each of length 2.
    /// </summary>
    static void MusicAndVideoPlayer()
    {
        Add<AudioSource>("MusicPlayer");
        GameObject prefab = Make("VidPlayer", null, false);
        var vid = prefab.AddComponent<VidPlayerScr>();
        vid.playerV = prefab.AddComponent<VideoPlayer>();
        vid.anims = new[] { new VideoClip { name = "animacja_stol", length = 2 }, new VideoClip { name = "anim_drzwi", length = 2 } };
        EngineHost.RegisterPrefab("Prefabs/VidPlayer", prefab);
    }

    [Fact]
    public void RoomESymbols()
    {
        MusicAndVideoPlayer();
        // fish is recorded before the room is enabled, so enabling it lights symbol 0 with the
        // first solved sprite and leaves symbol 1 without a sprite.
        GameData.node.gameEvents.Add("fish");
        GameObject picture = Make("picture");
        var reader = Add<GameEventReader>("reader");
        (reader.eventToCheck, reader.objectsToDeactive) = (new[] { "hide_picture" }, new[] { picture });
        GameObject room = Make("room", null, false);
        var scr = room.AddComponent<RoomEScr>();
        (scr.eventsToComplete, scr.gR, scr.videoWindow) = (new[] { "fish", "bell" }, reader, (GameObject)Resources.Load("Prefabs/VidPlayer"));
        scr.symbols = new[] { Add<SpriteRenderer>("s0", room).gameObject, Add<SpriteRenderer>("s1", room).gameObject };
        scr.solvedSprite = new[] { new Sprite { name = "fish lit" }, new Sprite { name = "bell lit" } };
        room.SetActive(true);
        Assert.Equal(("fish lit", null), (scr.symbols[0].GetComponent<SpriteRenderer>().sprite.name, scr.symbols[1].GetComponent<SpriteRenderer>().sprite));
        Assert.True(picture.activeSelf);

        // With bell added, Reload runs twice. FindObjectsOfType skips the inactive prefab, so
        // Single shows that the two calls spawned exactly one player, with animacja_stol, while
        // hide_picture is recorded once and the picture is hidden.
        GameData.node.gameEvents.Add("bell");
        scr.Reload();
        scr.Reload();
        Frames();
        Assert.True(MainFunction.CheckGameEvent("hide_picture"));
        Assert.False(picture.activeSelf);
        Assert.Equal("animacja_stol", Object.FindObjectsOfType<VidPlayerScr>().Single().playerV.clip.name);
    }

    /// <summary>
    /// Builds a computer canvas whose screens compA, compB, compD and compC all start inactive, and
    /// cross-links them. compA knows compB and compC, compB knows all three and the canvas, and
    /// compD knows compC. The copy screen's loading text starts hidden.
    /// </summary>
    GameObject BuildComputer(out ComputerOneAScr one, out ComputerSecAScr menu, out ComputerForAScr copy)
    {
        Sfx();
        Bar();
        GameObject canvas = Make("computer");
        GameObject compC = Make("compC", canvas, false);
        one = Make("compA", canvas, false).AddComponent<ComputerOneAScr>();
        menu = Make("compB", canvas, false).AddComponent<ComputerSecAScr>();
        copy = Make("compD", canvas, false).AddComponent<ComputerForAScr>();
        (one.title, one.displayTxtRolling, one.closeB, one.compB, one.compC) = (Add<Text>("t", one.gameObject), Add<Text>("roll", one.gameObject), Labelled("close", one.gameObject), menu.gameObject, compC);
        (menu.disTxt, menu.pMinus, menu.pPlus, menu.bExit) = (Add<Text>("t", menu.gameObject), Labelled("minus", menu.gameObject), Labelled("plus", menu.gameObject), Labelled("exit", menu.gameObject));
        (menu.compA, menu.compC, menu.compD, menu.thisCanvas) = (one.gameObject, compC, copy.gameObject, canvas);
        (copy.titleTxt, copy.loadingTxt, copy.backButton, copy.compC) = (Add<Text>("t", copy.gameObject), Add<Text>("loading", copy.gameObject), Labelled("back", copy.gameObject), compC);
        copy.loadingTxt.gameObject.SetActive(false);
        return canvas;
    }

    /// <summary>
    /// A button with a Text child named label, used where a screen sets the button's caption.
    /// </summary>
    static GameObject Labelled(string name, GameObject parent)
    {
        GameObject b = Add<Button>(name, parent).gameObject;
        Add<Text>("label", b);
        return b;
    }

    static void Press(GameObject button)
    {
        button.GetComponent<Button>().OnPointerClick(Left);
    }

    [Fact]
    public void Computer()
    {
        // With the pendrive item and pc_pendrive recorded, enabling compD shows the found-media
        // text and hides back. It also takes the pendrive and records pendrive_spiders.
        GameObject canvas = BuildComputer(out _, out _, out ComputerForAScr copy);
        GameData.node.inventory.Add(Item("pendrive"));
        GameData.node.gameEvents.Add("pc_pendrive");
        GameObject figure = Make("ludek_a");
        GameObject vr = Make("vr", figure, false);
        copy.gameObject.SetActive(true);
        Frames();
        Assert.Equal(("External media found.", "Copying files", false), (copy.titleTxt.text, copy.loadingTxt.text, copy.backButton.activeSelf));
        Assert.Empty(GameData.node.inventory);
        Assert.True(MainFunction.CheckGameEvent("pendrive_spiders"));
        // Ten frames at 0.3 add four dots to Copying files. Fifteen more end the copy, showing vr
        // under ludek_a and destroying the canvas.
        Frames(10, 0.3f);
        Assert.Equal("Copying files....", copy.loadingTxt.text);
        Frames(15, 0.3f);
        Assert.True(vr.activeSelf);
        Assert.False(canvas);

        // A fresh computer without the pendrive reports no media; back then shows compC and hides
        // compD.
        BuildComputer(out _, out _, out copy);
        copy.gameObject.SetActive(true);
        Frames();
        Assert.Equal("No external media found.", copy.titleTxt.text);
        Press(copy.backButton);
        Assert.Equal((true, false), (GameObject.Find("compC") != null, copy.gameObject.activeSelf));
    }

    [Fact]
    public void ComputerRollingTextAndMenu()
    {
        GameObject canvas = BuildComputer(out ComputerOneAScr one, out ComputerSecAScr menu, out _);
        one.gameObject.SetActive(true);
        // The title is set on the first frame, and after ten frames at 0.035 the rolling text
        // shows the first 10 characters of komp2.
        Frames(1, 0.035f);
        Assert.Equal("STATION TERMINAL\nReading the archive...", one.title.text);
        Frames(9, 0.035f);
        Assert.Equal(SetTxt.GetTextFull("komp2").Substring(0, 10), one.displayTxtRolling.text);
        // Closing clears the rolling text, and re-enabling starts it again from the beginning, so
        // three frames show only the first 4 characters.
        Press(one.closeB);
        Frames(5, 0.035f);
        Assert.Equal("", one.displayTxtRolling.text);
        one.gameObject.SetActive(true);
        Frames(3, 0.035f);
        Assert.Equal(SetTxt.GetTextFull("komp2").Substring(0, 4), one.displayTxtRolling.text);

        // The SFX source is fetched to check the clip the menu plays when it refuses an action.
        AudioSource sfx = GameObject.Find("SFX").GetComponent<AudioSource>();
        menu.gameObject.SetActive(true);
        Frames();
        // Plus hides compB and opens compD, and minus opens compA. Once pendrive_spiders is
        // recorded, minus plays wrong_pc instead; exit destroys the canvas after a frame.
        Assert.Equal(("Main menu", "Next"), (menu.disTxt.text, menu.pPlus.transform.GetChild(0).GetComponent<Text>().text));
        Press(menu.pPlus);
        Assert.Equal((false, true), (menu.gameObject.activeSelf, menu.compD.activeSelf));
        menu.gameObject.SetActive(true);
        one.gameObject.SetActive(false);
        Press(menu.pMinus);
        Assert.True(one.gameObject.activeSelf);
        GameData.node.gameEvents.Add("pendrive_spiders");
        menu.gameObject.SetActive(true);
        Press(menu.pMinus);
        Assert.Equal("wrong_pc", sfx.played.Last().clip.name);
        Press(menu.bExit);
        Frames();
        Assert.False(canvas);
    }

    [Fact]
    public void Doors()
    {
        MusicAndVideoPlayer();
        GameObject monks = Make("monkSounds2");
        GameObject door = Make("door7", null, false);
        var collider = door.AddComponent<PolygonCollider2D>();
        door.AddComponent<DrzwiOpen>().scaleVector = new Vector3(-1, -1, 0);
        door.SetActive(true);
        var mech = Add<DrzwiMech>("handle");
        (mech.drzwiObj, mech.evenReaderObject) = (door, Add<GameEventReader>("reader").gameObject);
        // Run disables the door collider at once and shrinks the door's x scale to 0.3 by frame
        // 35. By frame 45 monkSounds2 is hidden, a video player with anim_drzwi has spawned and
        // the door is destroyed.
        mech.Run();
        Assert.False(collider.enabled);
        Frames(35);
        Assert.Equal(0.3f, door.transform.localScale.x, 3);
        Frames(10);
        Assert.False(monks.activeSelf);
        Assert.Equal("anim_drzwi", Object.FindObjectOfType<VidPlayerScr>().playerV.clip.name);
        Assert.False(door);
        // A new door7 with DrzwiOpen is destroyed within a frame of being enabled after the first
        // door was opened.
        GameObject again = Make("door7", null, false);
        again.AddComponent<DrzwiOpen>();
        again.SetActive(true);
        Frames();
        Assert.False(again);

        // Hovering the plate shows the info window and puts thisDoorNumber into the digits
        // renderer; leaving hides the window.
        var plate = Add<DoorsNumber>("plate");
        (plate.infoWindow, plate.roomNumberGfxObject, plate.thisDoorNumber) = (Make("info", null, false), Add<SpriteRenderer>("digits").gameObject, new Sprite { name = "7" });
        plate.OnPointerEnter(Left);
        Assert.Equal((true, "7"), (plate.infoWindow.activeSelf, plate.roomNumberGfxObject.GetComponent<SpriteRenderer>().sprite.name));
        plate.OnPointerExit(Left);
        Assert.False(plate.infoWindow.activeSelf);
    }
}
