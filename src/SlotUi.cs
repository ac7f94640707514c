/*
 * One inventory slot. InventoryUi assigns item and calls Reload, which shows the item's small
 * sprite, or a transparent image when the slot is empty. A left click on a filled slot makes that
 * item the held item and replaces any existing item cursor with a new one. Hovering shows the item
 * window for a filled slot and closes it for an empty one, and leaving the slot always closes it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SlotUi : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{

    public GameItem item;
    public int itemN;

    // Use this for initialization
    void Start()
    {

    }

    public void Reload()
    {
        if (item != null)
        {
            try
            {
                GetComponent<Image>().sprite = Resources.Load<Sprite>("items/" + item.itemSpriteS);
                // The image is already set when this log runs, so an exception here only changes
                // what gets logged.
                Debug.Log("sprite name:"+item.itemSprite.name);
            }
            catch (System.Exception)
            {
                Debug.Log("cant find:" + item.itemSpriteS);
            }
            
        }
        else
        {
            GetComponent<Image>().sprite = Resources.Load<Sprite>("ui/transparent");
        }

    }


    //Detect if a click occurs
    public void OnPointerClick(PointerEventData eventData)
    {

        // Pointer id -1 is the left mouse button.
        if (eventData.pointerId == -1)
        {
            if (item != null)
            {
               
                if (GameObject.Find("itemCursor"))
                {
                    // The old cursor is destroyed directly, without DestroyItemCursor, so the hand
                    // is not cleared before the new item is set.
                    Destroy(GameObject.Find("itemCursor"));
                }
                GameData.itemInHand = item;
                GameObject ico = Instantiate(Resources.Load<GameObject>("cursors/itemCursor"));
                // SetCursor gives the new cursor its name, image and parent canvas.
                ico.GetComponent<ItemCursor>().SetCursor(item);
                

            }
        }


    }

    public void OnPointerEnter(PointerEventData eventData)
    {

        if (item != null)
        {
            MainFunction.ShowItemWindow(item);
        }
        else
        {
            MainFunction.CloseItemWindow();
        }
    }


    public void OnPointerExit(PointerEventData eventData)
    {
        MainFunction.CloseItemWindow();
    }


}
