/*
 * Fills a Text at Start from a language text file, with the whole file or, when setTxtLine is set,
 * only line lineId.
 */
using UnityEngine.UI;
using UnityEngine;

public class SetStringTextObject : MonoBehaviour
{
    public string fileName;
    public Text textObject;
    public bool setTxtLine;
    public int lineId;
    // Use this for initialization
    void Start()
    {
        if (!setTxtLine)
        {
            textObject.text = SetTxt.GetTextFull(fileName);
        }
        else
        {
            textObject.text = SetTxt.GetTextFromLine(fileName, lineId);
        }
    }

}
