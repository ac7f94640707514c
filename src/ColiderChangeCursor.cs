/*
 * Changes the mouse cursor while the pointer is over this object. With nothing in hand, the
 * curName field picks the take, look, use or move graphic; while an item is held, the use cursor
 * is always shown. Leaving the object hands control back to ResetCursor on the shared
 * MainFunction.cursor.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ColiderChangeCursor : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{

    public string curName;
    void Start()
    {
        
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (GameData.itemInHand == null)
        {
            // A curName that matches none of the four values leaves the cursor unchanged.
            if (curName == "take")
            {
                MainFunction.cursor.TakeCursor();
            }
            if (curName == "look")
            {
                MainFunction.cursor.LookCursor();
            }

            if (curName == "use")
            {
                MainFunction.cursor.UseCursor();
            }

            if (curName == "move")
            {
                MainFunction.cursor.ChangeGfx("cur4");
            }
        }
        else
        {
            MainFunction.cursor.UseCursor();
        }

    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // ResetCursor keeps the current graphic while an item is still in hand.
        MainFunction.cursor.ResetCursor();
    
    }


}
