/*
 * Checks game-state flows on the test engine: events and the achievements they unlock, saving and
 * loading through F5 and F8, the in-game menu's buttons, and the inventory bar. Tests where a save
 * must succeed register a SceneManager prefab first, and saving is expected to fail without it.
 * Each test has its own fresh save folder from GameTest.
 */
using System.IO;
using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameStateTests : GameTest
{
    [Fact]
    public void EventsAndAchievements()
    {
        Add<SteamScriptNew>("SteamScript");
        Add<OnStartAddAchiv>("pump").eventNameToAdd = "clear_water";
        Frames();
        MainFunction.AddGameEvent("clear_water");

        Assert.Equal(new[] { "clear_water" }, GameData.node.gameEvents);
        // With the SteamScript object present, recording clear_water also unlocks mercy_a.
        Assert.True(SteamUserStats.GetAchievement("mercy_a", out bool achieved) && achieved);
    }

    [Fact]
    public void AchievementsNeedTheSteamScriptObject()
    {
        MainFunction.AddGameEvent("sedes_quest");
        Assert.True(MainFunction.CheckGameEvent("sedes_quest"));
        // With no SteamScript object, the event is still recorded but wc_a stays locked.
        SteamUserStats.GetAchievement("wc_a", out bool achieved);
        Assert.False(achieved);
    }

    /// <summary>
    /// Registers an inactive object carrying GameSceneManager under the resource path
    /// Prefabs/SceneManager, for game code that loads it by that path.
    /// </summary>
    static void SceneManagerPrefab()
    {
        GameObject prefab = Make("SceneManager", null, false);
        prefab.AddComponent<GameSceneManager>();
        EngineHost.RegisterPrefab("Prefabs/SceneManager", prefab);
    }

    [Fact]
    public void SaveAndLoad()
    {
        SceneManagerPrefab();
        Locations("loc_b", "loc_a", "loc_b");
        Add<MonoTestScript>("tester");
        Add<ChangeSceneReciver>("reciver");
        GameData.node.inventory.Add(Item("pendrive"));
        GameData.node.gameEvents.Add("pc_pendrive");
        GameData.node.toDestroyList.Add("stone");
        Frames();
        EngineHost.PressKey(KeyCode.F5);
        Frames();
        Assert.True(LoadGameData.SaveGameExist());

        // A blank GameDataNode shows that F8 restores everything from the save file.
        GameData.node = new GameDataNode();
        EngineHost.PressKey(KeyCode.F8);
        Frames();
        Assert.Equal("pendrive", GameData.node.inventory.Single().itemtName);
        Assert.Equal(new[] { "pc_pendrive" }, GameData.node.gameEvents);
        Assert.Equal(new[] { "stone" }, GameData.node.toDestroyList);

        // The handler rebuilds GameScene with loc_a active on each scene load; Find returns only
        // active objects, so after two frames the saved loc_b is shown again, loc_a hidden and
        // reciver gone.
        SceneManager.sceneLoaded += (scene, mode) => Locations("loc_a", "loc_a", "loc_b");
        SceneManager.LoadScene("main_game");
        Frames(2);
        Assert.NotNull(GameObject.Find("loc_b"));
        Assert.Null(GameObject.Find("loc_a"));
        Assert.Null(GameObject.Find("reciver"));
    }

    [Fact]
    public void SavingFailsWithoutTheSceneManager()
    {
        Assert.False(LoadGameData.SaveGameExist());
        // Without the SceneManager prefab the save attempt returns false and writes no file.
        Assert.False(SaveGameData.TrySaveGamne());
        Assert.False(LoadGameData.SaveGameExist());
    }

    /// <summary>
    /// Builds an inactive menu with four buttons and an info window that is both the Prefabs/info
    /// prefab and infoWindow, then enables it and runs a frame.
    /// </summary>
    inGameMenuScr Menu()
    {
        GameObject menu = Make("menu", null, false);
        var script = menu.AddComponent<inGameMenuScr>();
        (script.resume, script.save, script.quit, script.saveAndQuit) = (Add<Button>("r", menu), Add<Button>("s", menu), Add<Button>("q", menu), Add<Button>("sq", menu));
        GameObject info = Make("info", null, false);
        var window = info.AddComponent<InfoWindow>();
        window.infoTxt = Add<Text>("text", info);
        window.winObjects = Add<Image>("frame", info).gameObject;
        EngineHost.RegisterPrefab("Prefabs/info", info);
        script.infoWindow = info;
        menu.SetActive(true);
        Frames();
        return script;
    }

    [Fact]
    public void InGameMenu()
    {
        SceneManagerPrefab();
        Locations("loc_a", "loc_a");
        inGameMenuScr menu = Menu();
        // The second menu is built the same way, yet only one inGameMenuScr remains.
        Menu();
        Assert.Single(Object.FindObjectsOfType<inGameMenuScr>());

        menu.save.OnPointerClick(Left);
        Frames();
        Assert.Empty(Object.FindObjectsOfType<inGameMenuScr>());
        Assert.True(LoadGameData.SaveGameExist());
        InfoWindow info = Object.FindObjectOfType<InfoWindow>();
        Assert.Equal("Game saved", info.infoTxt.text);
        // Counting the frame after the click, the notice outlasts 111 frames, 2.22 s, and is gone
        // by 113.
        Frames(110);
        Assert.True(info);
        Frames(2);
        Assert.False(info);

        Menu().resume.OnPointerClick(Left);
        Frames();
        Assert.Empty(Object.FindObjectsOfType<inGameMenuScr>());

        // Removing the save first makes SaveGameExist show that saveAndQuit itself wrote one.
        File.Delete(dataPath + "/nodedata.sow");
        Menu().saveAndQuit.OnPointerClick(Left);
        Frames();
        Assert.True(LoadGameData.SaveGameExist());
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void QuitLoadsTheMainMenuWithoutSaving()
    {
        Menu().quit.OnPointerClick(Left);
        Frames();
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        Assert.False(LoadGameData.SaveGameExist());
    }

    [Fact]
    public void InventoryBar()
    {
        InventoryUi bar = Bar(2);
        Make("main_canvas");
        GameObject cursor = Make("cursor", null, false);
        cursor.AddComponent<Image>();
        cursor.AddComponent<ItemCursor>();
        EngineHost.RegisterPrefab("cursors/itemCursor", cursor);
        GameData.node.inventory.AddRange(new[] { Item("pendrive"), Item("kod_sejf"), Item("scheme_do_okregow") });
        // The bar picks up the inventory within 55 frames, 1.1 s.
        Frames(55);
        Assert.Equal("pendrive", bar.slots[0].item.itemtName);

        bar.right.OnPointerClick(Left);
        bar.right.OnPointerClick(Left);
        bar.right.OnPointerClick(Left);
        // Three clicks stop at offSet 2, the last item's index: the third item fills slot 0 and
        // the empty slot 1 shows the sprite named transparent.
        Assert.Equal(2, bar.offSet);
        Assert.Equal("scheme_do_okregow", bar.slots[0].GetComponent<Image>().sprite.name);
        Assert.Equal("transparent", bar.slots[1].GetComponent<Image>().sprite.name);
        bar.left.OnPointerClick(Left);
        Assert.Equal("kod_sejf", bar.slots[0].item.itemtName);

        bar.slots[0].OnPointerEnter(Left);
        ItemWindow window = GameObject.Find("ItemWindow").GetComponent<ItemWindow>();
        Assert.True(window.itemImage.gameObject.activeSelf);
        Assert.Equal("A crumpled note with five digits.", window.itemText.text);
        bar.slots[0].OnPointerExit(Left);
        Assert.False(window.itemImage.gameObject.activeSelf);

        // Clicking puts the item in hand and places a cursor named itemCursor, not cursor(Clone),
        // under main_canvas.
        bar.slots[0].OnPointerClick(Left);
        Frames();
        Assert.Equal("kod_sejf", GameData.itemInHand.itemtName);
        Assert.Equal("main_canvas", GameObject.Find("itemCursor").transform.parent.name);

        Add<OnClickClearInventory>("clear").OnPointerClick(Left);
        // Clearing empties the inventory and the slot at once, without a frame.
        Assert.Empty(GameData.node.inventory);
        Assert.Null(bar.slots[0].item);
    }
}
