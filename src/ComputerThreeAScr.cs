using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a fixed three-line message from the "komp3" text table and offers a single exit button
/// that removes the whole canvas.
/// </summary>
public class ComputerThreeAScr : MonoBehaviour
{
    public Text diTxt;
    public GameObject exitB;
    public GameObject thisCanvas;
    void Start()
    {
        PlaySound.PlayName("You can_t abort operation", 2);
        string s = SetTxt.GetTextFromLine("komp3", 5);
        s += "\n" + SetTxt.GetTextFromLine("komp3", 6);
        s += "\n" + SetTxt.GetTextFromLine("komp3", 7);
        
        diTxt.text = s;

        //exit
        exitB.GetComponent<Button>().onClick.AddListener(CloseCanvas);

        SetTxt.SetButtonTextObjectText(exitB, "komp3", 3);

    }

    public void CloseCanvas()
    {
        
        Destroy(thisCanvas);

    }
}
