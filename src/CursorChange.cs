using UnityEngine;

/// <summary>
/// A plain class, not a component, so Start is never called by Unity.
/// </summary>
public class CursorChange 
{
    void Start()
    {
        
    }


    public void ChangeGfx(string name)
    {

        // Loads the texture from Resources/cursors by name; the hotspot is the top-left corner.
        Cursor.SetCursor(Resources.Load<Texture2D>("cursors/" + name), Vector2.zero, CursorMode.ForceSoftware);

    }

    public void TakeCursor()
    {
        Cursor.SetCursor(Resources.Load<Texture2D>("cursors/cur1"), Vector2.zero, CursorMode.ForceSoftware);
    }

    public void LookCursor()
    {
        Cursor.SetCursor(Resources.Load<Texture2D>("cursors/cur2"), Vector2.zero, CursorMode.ForceSoftware);
    }
    public void UseCursor()
    {
        Cursor.SetCursor(Resources.Load<Texture2D>("cursors/cur5"), Vector2.zero, CursorMode.ForceSoftware);
    }

    public void ChangeGfxInventory(Texture2D image)
    {


        Cursor.SetCursor(image, new Vector2(0,0), CursorMode.ForceSoftware);

    }

    public void ResetCursor()
    {
       
        ResInv();

    }

    public void ResInv()
    {
        Debug.Log("cur reset");
        Cursor.SetCursor(Resources.Load<Texture2D>("cursors/cur0"), new Vector2(0, 0), CursorMode.ForceSoftware);
    }


    /// <summary>
    /// The "itemCursor" object is removed through DestroyGameObject with dontSave, so it is not
    /// added to the destroy list.
    /// </summary>
    public void ClearItemCursor()
    {
        if (GameObject.Find("itemCursor"))
        {
            GameObject.Find("itemCursor").AddComponent<DestroyGameObject>().dontSave = true;
           
        }
            
    }
}
