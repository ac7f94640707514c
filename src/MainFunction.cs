/*
 * Static helpers shared across the game. They include the single cursor controller, inventory
 * operations on GameData.node, and lookups of scene UI objects by name. They also manage the
 * destroy list and event list kept in the save data and the achievements tied to events. The rest
 * are small utilities for child lists, prefab spawning, scene switching, music volume and array
 * comparison. Most UI helpers find their target with GameObject.Find or FindObjectOfType on every
 * call, so those objects must exist and be active under the expected names.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class MainFunction
{

    /// <summary>
    /// A single CursorChange instance shared by every caller through MainFunction.cursor.
    /// </summary>
    public static CursorChange cursor = new CursorChange();
    public static CheckHand checkHand = new CheckHand();

    public static void ReloadInventory()
    {
        // Throws if no InventoryUi is present in the scene, because the call is then made on null.
        UnityEngine.Object.FindObjectOfType<InventoryUi>().ReloadInventory(); 
    }

    public static void ShowItemWindow(GameItem gI)
    {
        GameObject.Find("ItemWindow").GetComponent<ItemWindow>().SetInfoWimdow(gI);
    }

    public static void CloseItemWindow()
    {
        GameObject.Find("ItemWindow").GetComponent<ItemWindow>().CloseItemWindow();
    }

    public static void DestroyItemCursor()
    {
        // Destroying through ItemCursor also clears the held item and resets the cursor.
        if (GameObject.Find("itemCursor"))
        {
            GameObject.Find("itemCursor").GetComponent<ItemCursor>().DestroyItemCursor();
        }
    }

    public static bool FindGameItemByName(string iName)
    {
        // Matches on itemtName only, so two items with the same name count as one.
        return GameData.node.inventory.Exists(i => i.itemtName == iName);
    }


    public static GameItem GetGameItem(string iName)
    {
        return GameData.node.inventory.Find(i => i.itemtName == iName);
    }

    public static void RemoveGameItem(string iName)
    {
        if (FindGameItemByName(iName))
        {
            // Removes the first item with that name. The hand is emptied and the inventory redrawn
            // even when no item matched.
            GameData.node.inventory.Remove(GetGameItem(iName));
        }
            GameData.itemInHand = null;
            ReloadInventory();
    }

    public static void AddGameItemToInventory(GameItem iItem)
    {

        GameData.node.inventory.Add(iItem);
        // The item's name also goes on the destroy list, so scene objects whose ObjectStaus uses
        // that name are destroyed the next time they are enabled.
        AddToDestroyList(iItem.itemtName);
        ReloadInventory();


    }

    public static void AddToDestroyList(string name)
    {
        GameData.node.toDestroyList.Add(name);
    }

    public static bool CheckDestroyList(string name)
    {
        if (GameData.node.toDestroyList.Contains(name))
        {
            return true;
        }

        return false;
    }


    public static bool CheckGameEvent(string eventName){

        if (GameData.node.gameEvents.Contains(eventName)){
            return true;
        }
     
        return false;

    }

    public static void AddGameEvent(string eventName)
    {

        // Duplicate events are ignored, so the achievement for an event is requested only the
        // first time the event is added.
        if (!GameData.node.gameEvents.Contains(eventName))
        {
            GameData.node.gameEvents.Add(eventName);
            AddAchivmentWithEvent(eventName);
        }

    }

    public static void AddAchivmentWithEvent(string eName)
    {

        string achivment_str = "";

        if(eName == "sedes_quest")
        {
            achivment_str = "wc_a";
        }
        if (eName == "organs_ok")
        {
            achivment_str = "book_a";
        }
        if (eName == "mask_achiv")
        {
            achivment_str = "mask_a";
        }
        if (eName == "skull_event")
        {
            achivment_str = "look_a";
        }
        if (eName == "bal_destruction")
        {
            achivment_str = "adra_a";
        }
        if (eName == "sword_puzzle_v")
        {
            achivment_str = "heart_a";
        }
        if (eName == "clear_water")
        {
            achivment_str = "mercy_a";
        }
        // An event not listed above still reaches AddAchivment, carrying the initial empty name.
        AddAchivment(achivment_str);
    }


    public static List<GameObject> GetAllChilds(GameObject gObj)
    {

        List<GameObject> tmpL = new List<GameObject>();

        // This local function walks the tree depth first and adds each child before that child's
        // own children. For a root with children B (which has child C) and D, the list is B, C, D;
        // the starting object itself is left out.
        void GetObjChild(GameObject gOb)
        {
            if (gOb.transform.childCount > 0)
            {
                for (int i = 0; i < gOb.transform.childCount; i++)
                {

                    GameObject tmpObj = gOb.transform.GetChild(i).gameObject;
                    tmpL.Add(tmpObj);
                    GetObjChild(tmpObj);

                }

            }

            }

           

        GetObjChild(gObj);

        return tmpL;
    }

    public static GameObject InstantiateObject(string folder, string prefName)
    {

        // A temporary GameObject carries an InstatiateTrigger, which spawns the prefab and then
        // destroys the carrier.
        GameObject tmp = new GameObject();
        tmp.AddComponent<InstatiateTrigger>();
        return tmp.GetComponent<InstatiateTrigger>().InstatiatePrefab(folder, prefName);

    }

    public static void SetActiveScene(string sName)
    {
        GameObject tmp = new GameObject();
        // The GameSceneManager is added to a new GameObject and called straight away, before its
        // Start has run.
        tmp.AddComponent<GameSceneManager>().SetActiveScene(sName);
    }

   /// <summary>
   /// Returns true only when the list holds no false entry, so an empty list gives true.
   /// </summary>
   public static bool CheckBoolList(List<bool> lisB)
    {

        bool ok = false;

        if (lisB.Contains(false))
        {
            ok = false;
        }
        if (!lisB.Contains(false))
        {
            ok = true;
        }
        return ok;



    }

    public static void SetMusicVolume(float vol)
    {

        // vol is scaled by the 0 to 10 music setting, so 1 with a setting of 6 gives 0.6.
        GameObject.Find("MusicPlayer").GetComponent<AudioSource>().volume = vol * GameData.settings.musicVolume * 0.1f;

    }
    //steam function
    public static void AddAchivment(string aN)
    {
        try
        {
            // A missing SteamScript object or component throws here and is only logged, so a
            // failed achievement call never stops the caller.
            GameObject.Find("SteamScript").GetComponent<SteamScriptNew>().AddAchivment(aN);
        }
        catch
        {
            Debug.Log("MF.Error");
        }
    }

    public static bool CheckIntArray(int[] curA, int[] correctA)
    {
        List<bool> tmpL = new List<bool>();

        // Compares position by position over the length of curA. correctA must be at least that
        // long, and any extra entries in it are ignored; for example, {1,2} against {1,2,3} gives
        // true.
        for (int i = 0; i < curA.Length; i++)
        {

            if (curA[i] == correctA[i])
            {
                tmpL.Add(true);
            }
            else
            {
                tmpL.Add(false);
            }

        }

        return CheckBoolList(tmpL);
    }








}//end
