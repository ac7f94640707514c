/*
 * Sets the text shown in a spawned tooltip window.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipWindow : MonoBehaviour {
    public Text tipTxt;

    public void SetTipText(string tipT)
    {
        tipTxt.text = tipT;
    }
}
