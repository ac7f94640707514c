/*
 * Shows the held item as a UI image that follows the mouse. SetCursor names the object itemCursor
 * so other code can find it by name, loads the item's small sprite, and moves the object under
 * main_canvas. Every frame the image follows the mouse, and a right click drops the item by
 * clearing GameData.itemInHand, resetting the system cursor and destroying this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemCursor : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    public void SetCursor(GameItem gI)
    {
        if (gI != null)
        {
            gameObject.name = "itemCursor";
            GetComponent<Image>().sprite = Resources.Load<Sprite>("items/" + gI.itemSpriteS);
            transform.SetParent(GameObject.Find("main_canvas").transform);
        }
    }


    void Update()
    {

        Vector2 pos = Input.mousePosition;
        transform.position = pos;

        if (Input.GetMouseButtonDown(1))
        {
            DestroyItemCursor();
        }
    }

    public void DestroyItemCursor()
    {
        // The hand is cleared before ResetCursor runs, so ResetCursor switches back to the default
        // graphic.
        GameData.itemInHand = null;
        MainFunction.cursor.ResetCursor();
        Destroy(gameObject);
    }
}//end
