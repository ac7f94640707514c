/*
 * Rolling terminal text. SetLetters adds one character of komp2 every 0.035 s, restarts the text
 * after a newline when it runs out, and drops the top line at 12 lines. The close button opens
 * compB if cart is recorded, else compC. It also clears the display and sets disabelT so that the
 * next enable restarts the rolling. Once pendrive_spiders is recorded, Start skips to compB.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ComputerOneAScr : MonoBehaviour {
    public Text title;
    public Text displayTxtRolling;
    public GameObject closeB;
    public GameObject compB;
    public GameObject compC;
    public List<char> centerTxt;
    public int lC;
    public int lineC;
    public string tmpS;
    public string[] curTxt;
    public bool disabelT;
    void OnEnable()
    {
  
        // The rolling restarts here only after ExitFunc, which has emptied the display, so the
        // text begins again from its first character.
        if (disabelT)
        {
            lineC = 0;
            lC = 0;
            curTxt = new string[0]; 
            SetLetters();
            disabelT = false;
        }
    }

    // Use this for initialization
    void Start () {
        if (GameData.node.gameEvents.Contains("pendrive_spiders"))
        {
            compB.SetActive(true);
            gameObject.SetActive(false);
        }

        SetTxt.SetButtonTextObjectText(closeB, "komp1",2);
        title.text = SetTxt.GetTextFromLine("komp1", 0);
        title.text += "\n"+ SetTxt.GetTextFromLine("komp1", 1);
        tmpS = SetTxt.GetTextFull("komp2");
        SetLetters();
        closeB.GetComponent<Button>().onClick.AddListener(ExitFunc);
    }

    public void SetLetters()
    {
        lineC = displayTxtRolling.cachedTextGenerator.lineCount;
        // At 12 lines or more the first line is dropped. The line count comes from the previous
        // layout, so it can lag one frame behind; a count past 12 is trimmed again on the next step.
        if (lineC >= 12)
        {
            curTxt = displayTxtRolling.text.ToString().Split('\n');
            displayTxtRolling.text = "";
            for (int i=1; i < curTxt.Length; i++)
            {
                displayTxtRolling.text += curTxt[i];
                if(i != curTxt.Length-1)
                {
                    displayTxtRolling.text += "\n";
                }
            }
            // Marks the display as back under the limit, so the reschedule below still happens.
            lineC = 11;
        }
        displayTxtRolling.text += tmpS[lC];
        lC++;
        // At the end of the text the index wraps, and a newline separates the repeats.
        if (lC == tmpS.Length)
        {
            lC = 0;
            displayTxtRolling.text += "\n";
        }

        // lineC is below 12 here in either branch, so the chain continues for as long as the
        // object is active.
        if (lineC<12&& gameObject.activeSelf)
        {
            Invoke("SetLetters", 0.035f);
        }
    }

    public void ExitFunc()
    {
       if(GameData.node.gameEvents.Contains("cart"))
        {
            compB.SetActive(true);
        }
        else
        {
            compC.SetActive(true);
        }

        displayTxtRolling.text = "";
        lC = 0;
        lineC = 0;
        disabelT = true;
        gameObject.SetActive(false);
    }

    void OnDisable() {
        lineC = 0;
        lC = 0;
        curTxt = new string[0];
    }

}
