/*
 * Adds keyboard shortcuts and inspector mirrors of game state. F5 saves the game through
 * SaveGameData and F8 loads it through LoadGameData. Every frame, curSettings is updated from
 * GameData.settings. InventoryLook copies the current node, inventory and held item into public
 * fields.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonoTestScript : MonoBehaviour
{
    public List<GameItem> itemList;
    public GameItem curItem;
    public GameDataNode node;
    public GameSettings curSettings;

    public void Awake()
    {

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.F5))
        {
            SaveGameData.SaveGame();
        }
        if (Input.GetKeyDown(KeyCode.F8))
        {
            LoadGameData.LoadGame();
        }

        curSettings = GameData.settings;

    }

    public void InventoryLook()
    {

        node = GameData.node;
        itemList = GameData.node.inventory;
        curItem = GameData.itemInHand;
    }


}
