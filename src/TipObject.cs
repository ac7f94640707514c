/*
 * Hover tooltip. Entering spawns a Tip_window prefab and fills it with a line of a text file, or
 * the whole file when onlyFile is set. Leaving, or a call to DestroyCurWindow, removes it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TipObject : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public string fileName;
    public int lineId;
    public bool onlyFile;
    public GameObject tipWindow;
    public GameObject curWindow;

    void Start()
    {
        tipWindow = Resources.Load("Prefabs/Tip_window") as GameObject;

    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // A new window is made on each enter, and curWindow keeps only the newest one, which exit
        // destroys.
        curWindow = Instantiate(tipWindow);
        if (onlyFile)
        {
            curWindow.GetComponent<TipWindow>().SetTipText(SetTxt.GetTextFull(fileName));
            return;
        }
        curWindow.GetComponent<TipWindow>().SetTipText(SetTxt.GetTextFromLine(fileName, lineId));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Destroy(curWindow);
    }

    public void DestroyCurWindow()
    {
        Debug.Log("tip window!");
        if (curWindow != null)
        {
            Destroy(curWindow);
        }
    }
}
