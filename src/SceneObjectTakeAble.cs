/*
 * Scene object the player can pick up. A left click with an empty hand adds it to the inventory as
 * a GameItem, plays the bag sound, records eventName if addGameEvent is set, closes any tip window
 * and destroys the object. Objects whose name is on the destroy list are removed again whenever
 * they are enabled or started.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SceneObjectTakeAble : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    public string objectName;
    public Sprite altSprite;
    public Sprite bigSprite;
    public bool isSelected;
    public bool itemInUse;
    public bool addGameEvent;
    public string eventName;
    public bool uiItem;

    void OnEnable()
    {
        // Objects at local y of exactly 0 are nudged one unit along -z, once: a nudged object is no
        // longer at z 0.
        if (transform.localPosition.y == 0 && transform.localPosition.z == 0)
        {
            transform.localPosition += new Vector3(0, 0, -1);
        }
        if (MainFunction.CheckDestroyList(objectName))
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
        if (MainFunction.CheckDestroyList(objectName))
        {
            Destroy(gameObject);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Debug.Log("onArea");
        // With an item in hand the cursor is left unchanged and itemInUse is set.
        if (!MainFunction.checkHand.CheckItem())
        {
            
            MainFunction.cursor.ChangeGfx("cur1");
        }
        else
        {
            itemInUse = true;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        var x = eventData.pointerId;

        // In Unity's event system, pointerId -1 is the left mouse button, so right and middle
        // clicks do nothing.
        if (GameData.itemInHand == null && x == -1)
        {
            AddItem();
            PlaySound.PlayBagSound();
            if (addGameEvent)
            {
                GameData.node.gameEvents.Add(eventName);
            }
            MainFunction.cursor.ResetCursor();
            if (gameObject.GetComponent<TipObject>())
            {
                gameObject.GetComponent<TipObject>().DestroyCurWindow();
            }
            Destroy(gameObject);            
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        MainFunction.cursor.ResetCursor();
    }

    public void AddItem()
    {
        GameItem newItem = new GameItem();
        newItem.itemtName = objectName;
        // The inventory sprite name comes from altSprite if set, else from the renderer's own
        // sprite. The large sprite falls back to the inventory sprite, so with neither set, both
        // names are the renderer's sprite name.
        if (altSprite == null)
        {
            newItem.itemSpriteS = gameObject.GetComponent<SpriteRenderer>().sprite.name;
        }
        else
        {
            newItem.itemSpriteS = altSprite.name;
        }
        if (bigSprite != null)
        {
            newItem.bigSpriteS = bigSprite.name;
        }
        else
        {
            newItem.bigSpriteS = newItem.itemSpriteS;
        }
        MainFunction.cursor.ResetCursor();
        MainFunction.AddGameItemToInventory(newItem);
        MainFunction.ReloadInventory();
    }
}
