/*
 * Shows one of three lines of the hydropomp text set on a TextMeshPro display, chosen from two
 * game events. It refreshes on Start, on each enable, and when other code such as PhoneScr calls
 * SetCorrectText.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Displayhydro : MonoBehaviour
{
    public int lineDisplay;

    public string curStr;

    public TextMeshPro txtP;

    // Start is called before the first frame update
    void Start()
    {
        SetCorrectText();
    }

    private void OnEnable()
    {
        SetCorrectText();
    }

    public void SetCorrectText()
    {

        if (!MainFunction.CheckGameEvent("service_event"))
        {
            curStr = SetTxt.GetTextFromLine("hydropomp", 0);
        }

        if(MainFunction.CheckGameEvent("service_event"))
        {
            if(!MainFunction.CheckGameEvent("rura_event"))
            {
                curStr = SetTxt.GetTextFromLine("hydropomp", 1);
            }

            if (MainFunction.CheckGameEvent("rura_event"))
            {
                curStr = SetTxt.GetTextFromLine("hydropomp", 2);
            }

        }

        txtP.text = curStr;
    }

}
