/*
 * Fills in and shows an item info panel. SetInfoWimdow activates the first child, loads the item's
 * large sprite, and looks up the item's text by itemtName. If that lookup throws, an error message
 * is shown instead. CloseItemWindow hides the first child again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemWindow : MonoBehaviour {

    public Image itemImage;
    public Text itemText;

    //set info wimdow
    public void SetInfoWimdow(GameItem gI)
    {

        transform.GetChild(0).gameObject.SetActive(true);

        itemImage.sprite = Resources.Load<Sprite>("items/" + gI.bigSpriteS);
        itemText.text = "";

        try
        {
            itemText.text = SetTxt.GetTextFull(gI.itemtName);
        }
        catch (System.Exception)

        {
            // Logs the name of the item whose text could not be found.
            Debug.Log(" "+gI.itemtName);
            itemText.text = "error no txt found";
           
        }

    }

    public void CloseItemWindow()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }


}
