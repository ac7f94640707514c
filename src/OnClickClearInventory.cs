/*
 * On any click, empties the inventory in GameData.node and redraws the inventory UI; the held item
 * and the destroy list are left unchanged.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnClickClearInventory : MonoBehaviour, IPointerClickHandler
{

    //Detect if a click occurs
    public void OnPointerClick(PointerEventData eventData)
    {
        GameData.node.inventory.Clear();
        MainFunction.ReloadInventory();
    }

}
