/*
 * Reports whether the player is holding an item, by testing GameData.itemInHand for null.
 */
using UnityEngine;

public class CheckHand {

	public bool CheckItem()
    {
        if (GameData.itemInHand == null)
        {
            return false;
        }
        else
        {
            return true;

        }

    }




}
