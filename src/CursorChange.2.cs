/*
 * Loads cursor textures by name from the Resources folder cursors and sets each one as the system
 * cursor, with its hotspot at the top-left corner. The named helpers map actions to fixed texture
 * names. ResetCursor returns to cur0 only when no item is held.
 */
using UnityEngine;

public partial class CursorChange
{

    public Texture2D cursor0;
    public Texture2D cursor1;
    public Texture2D cursor2;
    public Texture2D cursor3;
    public Texture2D cursor4;

    public Texture2D CursorSlected;


    public void ResetCursor()
    {
        if (CursorSlected!=null)
        {
            Object.Destroy(CursorSlected);
        }

        // With an item held, the current graphic stays instead of switching to cur0.
        if (GameData.itemInHand == null)
        {
            ChangeGfx("cur0");
        }

    }

    public void TakeCursor()
    {
        ChangeGfx("cur1");
    }
    public void LookCursor()
    {
        ChangeGfx("cur2");
    }

    public void UseCursor()
    {
        ChangeGfx("cur3");
    }


    public void ChangeGfx(string cName)
    {
        // The loaded texture is stored in cursor0, replacing whatever that field held before.
        cursor0 = Resources.Load<Texture2D>("cursors/" + cName);
        Cursor.SetCursor(cursor0, Vector2.zero, CursorMode.Auto);
    }






}//end
