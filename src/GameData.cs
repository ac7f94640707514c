/*
 * Global game state: the held item, the settings, the chosen language, and a GameDataNode holding
 * the inventory, destroyed object names, scene and object statuses, reached events and the current
 * location.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
[Serializable]
public static class GameData
{

    public static GameItem itemInHand;
    public static GameSettings settings = new GameSettings();
    public static string language = "";
    public static GameDataNode node = new GameDataNode();

}

[Serializable]
public class GameDataNode
{

    public List<GameItem> inventory = new List<GameItem>();
    public List<string> toDestroyList = new List<string>();
    public List<GameSceneStatus> scenes = new List<GameSceneStatus>();

    public List<string> gameEvents = new List<string>();

    public string curentLocation;
    public List<ObjectStaus> objectsStatus = new List<ObjectStaus>();

    /// <summary>
    /// Returns the shared GameData.node itself.
    /// </summary>
    public GameDataNode ImportCurrentGameData()
    {
        GameDataNode node = new GameDataNode();

        return GameData.node;
    }

    /// <summary>
    /// Replaces the global node with the given one, so every later read of GameData.node sees it.
    /// </summary>
    public void ExportToGameData(GameDataNode loadedNode)
    {
        GameData.node = loadedNode;

        
    }

    
}
