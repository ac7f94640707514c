/*
 * Shows a window onto the inventory stored in GameData.node, spread across a fixed list of slot
 * widgets and starting at item index offSet. Start schedules the first fill for one second later
 * and wires up the left and right buttons. Scrolling moves offSet by one, clamps it, and refills
 * every slot; slots with nothing to show get a null item, and each slot then reloads its image.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InventoryUi : MonoBehaviour {

    public List<GameItem> inventory;
    public List<SlotUi> slots;
    public List<string> iNames;

    public int offSet;
    public Button left, right;




    // Use this for initialization
    void Start () {

        // Invoke calls the method by name, so the first fill happens one second after Start.
        Invoke("ReloadInventory", 1f);
        
        left.onClick.AddListener(LeftScroll); //Function called if Left Button pressed
        right.onClick.AddListener(RightScroll); //Function called if Right Button pressed
    }

    public void ReloadInventory()
    {
        // inventory points to the same list object as GameData.node.inventory, so items added
        // later appear on the next reload.
        inventory = GameData.node.inventory;

        for (int i = 0; i < slots.Count; i++)
        {

            // Example: with 5 slots, 3 items and offSet 1, slots 0 and 1 show items 1 and 2. Slot
            // 2 is empty because 1+2 is not below 3, and slots 3 and 4 are empty because their
            // index is past the item count.
            if (i < inventory.Count)
            {
                
                if(i + offSet < inventory.Count)
                {
                    slots[i].item = inventory[i + offSet];
                }
                else
                {
                    slots[i].item = null;
                }
                
            }
            else
            {
                slots[i].item = null;

            }
            slots[i].Reload();
        }

    }


    public void LeftScroll()
    {
        // With one item or none, scrolling is ignored.
        if (GameData.node.inventory.Count > 1)
        {
            InvScroll(-1);
        }
    }

    public void RightScroll()
    {
        if (GameData.node.inventory.Count > 1)
        {
            InvScroll(+1);
        }
    }

    public void InvScroll(int oS)
    {

        offSet = offSet + oS;
        if (offSet < 0)
        {
            offSet = 0;
        }
        // The upper limit lets offSet reach the last item, so the first slot can show that item
        // alone; with 4 items, offSet stops at 3.
        if (offSet > inventory.Count - 1)
        {
            offSet = inventory.Count - 1;
        }


        ReloadInventory();

    }


    
}//end
