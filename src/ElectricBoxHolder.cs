/*
 * Marks which slot is under the pointer: on enter it writes this object's name to the box's
 * curSelecting, and on exit it clears curSelecting to an empty string. ElectricPart compares this
 * name on drop.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class ElectricBoxHolder : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public ElectricBoxTwo electricBox;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        electricBox.curSelecting = this.gameObject.name;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        electricBox.curSelecting = "";
    }
}
