/*
 * Checks how items move between scene, inventory and hand on the test engine: pickups and the
 * rules that block or change them, giving a held item to a receiver, dropping it with a right
 * click, and walking between locations. Most tests also build the inventory bar with Bar, and
 * results are read from GameData, the SFX played list and whether objects still exist.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ItemTests : GameTest
{
    /// <summary>
    /// Builds objectName plus " object" with a sprite and a SceneObjectTakeAble, then runs one
    /// frame, so a pickup that removes itself on start is already gone on return.
    /// </summary>
    SceneObjectTakeAble TakeAble(string objectName, string sprite)
    {
        GameObject obj = Make(objectName + " object", null, false);
        obj.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
        var take = obj.AddComponent<SceneObjectTakeAble>();
        take.objectName = objectName;
        obj.SetActive(true);
        Frames();
        return take;
    }

    [Fact]
    public void PickUp()
    {
        AudioSource sfx = Sfx();
        Bar();
        SceneObjectTakeAble take = TakeAble("pendrive", "pendrive_icon");
        (take.addGameEvent, take.eventName) = (true, "took_pendrive");
        take.OnPointerClick(Left);
        Frames();

        GameItem item = GameData.node.inventory.Single();
        // The item takes its name from objectName and both sprite names from the renderer's
        // sprite.
        Assert.Equal(("pendrive", "pendrive_icon", "pendrive_icon"), (item.itemtName, item.itemSpriteS, item.bigSpriteS));
        Assert.StartsWith("barter_0", sfx.played.Last().clip.name);
        Assert.Equal(0.6f, sfx.played.Last().volume, 5);
        Assert.True(MainFunction.CheckGameEvent("took_pendrive"));
        Assert.False(take);
        // A second pickup for the same item destroys itself within its first frame.
        Assert.False(TakeAble("pendrive", "pendrive_icon"));
    }

    [Fact]
    public void PickUpRules()
    {
        Sfx();
        Bar();
        SceneObjectTakeAble take = TakeAble("papyri1", "icon");
        take.bigSprite = new Sprite { name = "big" };
        GameData.itemInHand = Item("kod_sejf");
        // Holding an item blocks the pickup: nothing is added and the object stays.
        take.OnPointerClick(Left);
        Frames();
        Assert.True(take);
        Assert.Empty(GameData.node.inventory);

        GameData.itemInHand = null;
        take.altSprite = new Sprite { name = "alt" };
        take.OnPointerClick(Left);
        GameItem item = GameData.node.inventory.Single();
        // altSprite replaces the small sprite name and bigSprite the big one.
        Assert.Equal(("alt", "big"), (item.itemSpriteS, item.bigSpriteS));

        GameObject bar = Make("bar", null, false);
        var anim = bar.AddComponent<BarAnimation>();
        (anim.animPic, anim.frames, anim.speed) = (bar.AddComponent<Image>(), new[] { new Sprite() }, 1);
        bar.SetActive(true);
        // The clone makes two BarAnimation objects, yet only one scheme_do_okregow reaches the
        // inventory.
        Object.Instantiate(bar);
        Frames();
        Assert.Equal(1, GameData.node.inventory.Count(i => i.itemtName == "scheme_do_okregow"));

        var gone = Add<DestroyOnClick>("leaf");
        gone.OnPointerClick(Left);
        Frames();
        Assert.False(gone);
    }

    /// <summary>
    /// Builds a receiver whose arrays line up by index: index 0 accepts kod_sejf, records
    /// used_code, has a HydroComplete subreceiver with message text RunHydroComplete, and
    /// instantiates made; index 1 accepts pendrive with used_pendrive only.
    /// </summary>
    ItemReciverScene Receiver(GameObject shown, GameObject made)
    {
        GameObject obj = Make("lock", null, false);
        var r = obj.AddComponent<ItemReciverScene>();
        r.reciveItemName = new[] { "kod_sejf", "pendrive" };
        r.eventName = new[] { "used_code", "used_pendrive" };
        var complete = Add<HydroComplete>("receiver");
        (complete.setActive, complete.setDeactive) = (shown, Make("other"));
        r.subReciver = new[] { complete.gameObject, null };
        r.msgText = new[] { "RunHydroComplete", "" };
        (r.instatiate, r.instatiateObject) = (true, new[] { made, null });
        obj.SetActive(true);
        return r;
    }

    /// <summary>
    /// Puts the item in the inventory and in hand, and adds the itemCursor object that taking an
    /// item from the bar creates.
    /// </summary>
    GameObject HeldItem(string name)
    {
        GameData.node.inventory.Add(Item(name));
        GameData.itemInHand = GameData.node.inventory.Last();
        GameObject cursor = Make("itemCursor");
        cursor.AddComponent<ItemCursor>();
        return cursor;
    }

    [Fact]
    public void UseAnItem()
    {
        Bar();
        GameObject shown = Make("opened", null, false);
        GameObject box = Make("box", null, false);
        EngineHost.RegisterPrefab("Prefabs/box", box);
        ItemReciverScene receiver = Receiver(shown, box);
        GameObject cursor = HeldItem("kod_sejf");
        Frames();
        receiver.OnPointerClick(Left);
        Frames(2);

        // Only index 0 applies: the item leaves inventory and hand, only used_code is recorded,
        // shown is enabled, made is cloned as box(Clone), and the cursor is destroyed without
        // entering toDestroyList.
        Assert.Empty(GameData.node.inventory);
        Assert.Null(GameData.itemInHand);
        Assert.True(MainFunction.CheckGameEvent("used_code"));
        Assert.False(MainFunction.CheckGameEvent("used_pendrive"));
        Assert.True(shown.activeSelf);
        Assert.NotNull(GameObject.Find("box(Clone)"));
        Assert.False(cursor);
        Assert.DoesNotContain("itemCursor", GameData.node.toDestroyList);
    }

    [Fact]
    public void UnacceptedItemChangesNothingAndRightClickDropsIt()
    {
        Bar();
        ItemReciverScene receiver = Receiver(Make("opened", null, false), null);
        GameObject cursor = HeldItem("papyri1");
        Frames();
        receiver.OnPointerClick(Left);
        Frames();
        // papyri1 is not in reciveItemName, so hand, inventory and events stay as they were.
        Assert.Equal("papyri1", GameData.itemInHand.itemtName);
        Assert.Single(GameData.node.inventory);
        Assert.Empty(GameData.node.gameEvents);

        // Mouse button 1, the right button, empties the hand and destroys the cursor, but the item
        // stays in the inventory.
        EngineHost.PressMouseButton(1);
        Frames();
        Assert.Null(GameData.itemInHand);
        Assert.False(cursor);
        Assert.Single(GameData.node.inventory);
    }

    [Fact]
    public void WalkBetweenLocations()
    {
        AudioSource sfx = Sfx();
        GameObject root = Locations("loc_a", "loc_a", "loc_b");
        Add<Canvas>("main_canvas");
        Add<Canvas>("solidcanvas");
        Canvas popup = Add<Canvas>("popup");
        var arrow = Add<DirectArrow>("arrow", root.transform.GetChild(0).gameObject);
        arrow.sceneToActive = "loc_b";
        Frames();
        arrow.OnPointerEnter(Left);
        // Hovering the arrow sets cursor cur4; after the walk it is back to cur0.
        Assert.Equal("cur4", Cursor.current.name);
        arrow.OnPointerClick(Left);
        Frames();

        Assert.Equal((false, true), (root.transform.GetChild(0).gameObject.activeSelf, root.transform.GetChild(1).gameObject.activeSelf));
        Assert.Equal("loc_b", GameData.node.curentLocation);
        Assert.Equal("walk", sfx.played.Last().clip.name);
        // The walk destroys the popup canvas but keeps main_canvas and solidcanvas.
        Assert.False(popup);
        Assert.NotNull(GameObject.Find("main_canvas"));
        Assert.NotNull(GameObject.Find("solidcanvas"));
        Assert.Equal("cur0", Cursor.current.name);
    }

    [Fact]
    public void LocationSwitches()
    {
        GameObject root = Locations("loc_a", "loc_a", "loc_b", "bus");
        MainFunction.SetActiveScene("loc_b");
        Assert.Equal("loc_b", Add<GameSceneManager>("manager").GetActiveSceneName());
        MainFunction.SetActiveScene("nowhere");
        // A name matching no location gives an empty active name.
        Assert.Equal("", Add<GameSceneManager>("manager").GetActiveSceneName());

        var bus = Add<AutobusEnter>("bus stop");
        (bus.curScene, bus.nextScene, bus.pCanvas) = (root.transform.GetChild(0).gameObject, root.transform.GetChild(2).gameObject, Make("canvas"));
        // Makes loc_a active whatever the earlier switches left, so the test can see Run hide it
        // and show the bus location.
        bus.curScene.SetActive(true);
        bus.Run();
        Assert.Equal((false, true, false), (bus.curScene.activeSelf, bus.nextScene.activeSelf, bus.pCanvas.activeSelf));

        var status = Add<GameSceneStatus>("loc_c");
        Assert.Equal("loc_c", status.sceneName);
        GameObject both = Make("both");
        status.objectsToDisable.Add(both);
        status.objectsToActive.Add(both);
        status.objectsToDisable.Add(bus.curScene);
        // both is in both lists and ends active, so disabling runs before activating.
        status.SetScene();
        Assert.Equal((true, false), (both.activeSelf, bus.curScene.activeSelf));
    }
}
