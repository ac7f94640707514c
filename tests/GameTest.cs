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

    protected static readonly PointerEventData Left = new PointerEventData(null) { pointerId = -1 };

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

    /// <summary>The SFX object every effect plays through.</summary>
    protected static AudioSource Sfx()
    {
        return Add<AudioSource>("SFX");
    }
}
