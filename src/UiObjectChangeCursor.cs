/*
 * Sets the cursor on hover. With an empty hand, curName take or look selects that cursor and any
 * other name leaves it as it is; with an item in hand, the use cursor shows. Exit and destruction
 * reset it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UiObjectChangeCursor : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler {

    public string curName;

    public void OnPointerEnter(PointerEventData eventData)
    {
        Debug.Log("Enter");
        if (GameData.itemInHand == null)
        {
            if (curName == "take")
            {
                MainFunction.cursor.TakeCursor();
                
            }
            else if (curName == "look")
            {
                MainFunction.cursor.LookCursor();
            }
        }
        else
        {
            MainFunction.cursor.UseCursor();
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        MainFunction.cursor.ResetCursor();
    }

    void OnDestroy()
    {
        MainFunction.cursor.ResetCursor();
    }
}
