/*
 * Cursor helpers that set a given texture or the cur0 texture as a software cursor with its
 * hotspot at the top-left, and clear the itemCursor object.
 */
using UnityEngine;

public partial class CursorChange 
{
    void Start()
    {
        
    }


    public void ChangeGfxInventory(Texture2D image)
    {


        Cursor.SetCursor(image, new Vector2(0,0), CursorMode.ForceSoftware);

    }

    public void ResInv()
    {
        Debug.Log("cur reset");
        Cursor.SetCursor(Resources.Load<Texture2D>("cursors/cur0"), new Vector2(0, 0), CursorMode.ForceSoftware);
    }


    public void ClearItemCursor()
    {
        if (GameObject.Find("itemCursor"))
        {
            // Start of the added component runs on a later frame, so dontSave is already true when
            // it checks the flag, and the name stays out of toDestroyList.
            GameObject.Find("itemCursor").AddComponent<DestroyGameObject>().dontSave = true;
           
        }
            
    }
}
