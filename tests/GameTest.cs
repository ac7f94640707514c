using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh world, as the Unity player starts the game: a new save folder, empty
/// scene, game state and settings as they are at start-up, with defaults applied.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid());

    protected GameTest()
    {
        Directory.CreateDirectory(dataPath);
        EngineHost.Reset(dataPath);
        GameData.itemInHand = null;
        GameData.node = new GameDataNode();
        GameData.settings = new GameSettings();
        GameData.settings.SetDefaultSettings();
        PlaySound.openSnd = 0;
    }

    public void Dispose()
    {
        Directory.Delete(dataPath, true);
    }

    protected static readonly PointerEventData Left = new PointerEventData();

    protected static void Frames(int count = 1, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++) EngineHost.Frame(deltaTime);
    }

    protected static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    protected static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>The inventory bar with its slots and the item window, as the game scene holds them.</summary>
    protected static InventoryUi Bar(int slots = 3)
    {
        GameObject bar = Make("inventory", null, false);
        var ui = bar.AddComponent<InventoryUi>();
        (ui.left, ui.right) = (Add<UnityEngine.UI.Button>("left", bar), Add<UnityEngine.UI.Button>("right", bar));
        for (int i = 0; i < slots; i++)
        {
            GameObject slot = Make("slot" + i, bar);
            slot.AddComponent<UnityEngine.UI.Image>();
            ui.slots.Add(slot.AddComponent<SlotUi>());
        }
        bar.SetActive(true);
        var window = Make("ItemWindow").AddComponent<ItemWindow>();
        window.itemImage = Add<UnityEngine.UI.Image>("panel", window.gameObject);
        window.itemText = Add<UnityEngine.UI.Text>("text", window.itemImage.gameObject);
        window.itemImage.gameObject.SetActive(false);
        return ui;
    }

    /// <summary>The locations under GameScene; only the one named active is shown.</summary>
    protected static GameObject Locations(string active, params string[] names)
    {
        GameObject root = Make("GameScene");
        foreach (string n in names) Make(n, root, n == active);
        return root;
    }

    protected static GameItem Item(string name)
    {
        return new GameItem { itemtName = name, itemSpriteS = name, bigSpriteS = name };
    }

    /// <summary>The SFX object every effect plays through.</summary>
    protected static AudioSource Sfx()
    {
        return Add<AudioSource>("SFX");
    }
}
