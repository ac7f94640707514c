/*
 * Clickable piece of the SerceUiPage puzzle. A click advances its stored position through the
 * page, and the piece then sits 22 units down its own up axis per step from where SetStartPos
 * found it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MieczScr : MonoBehaviour,IPointerClickHandler {
    public SerceUiPage mScr;
    public int idM;
    Vector3 startPos;

	// Use this for initialization
	void Start () {
	
	}

    public void SetStartPos()
    {
        startPos = GetComponent<RectTransform>().transform.localPosition;
        SetPos();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        mScr.SetCurPos(idM);
        SetPos();
        PlaySound.PlayName("slime6",1f);
    }

    public void SetPos()
    {
        GetComponent<RectTransform>().transform.localPosition = startPos+(transform.up*(-(mScr.GetCurPos(idM) * 22)));
    }
}
