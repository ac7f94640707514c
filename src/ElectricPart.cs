/*
 * A draggable, rotatable piece for ElectricBoxTwo. Dragging moves it to the mouse and turns off
 * its raycast target. On release it snaps back to its start position, and it counts as placed only
 * if curSelecting equals targetHolder and rot equals passRot. A placed piece marks entry
 * passNumber, triggers CheckPanel and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ElectricPart : MonoBehaviour, IDragHandler, IEndDragHandler, IPointerClickHandler
{
    public EventSystem eveSys;

    public Vector3 startPos;

    public ElectricBoxTwo mScript;

    private RectTransform thisRec;

    public int rot;

    public int passRot;

    public bool dragT;

    //snap
    public string selectingName;
    public string targetHolder;
    public int passNumber;

    public void OnDrag(PointerEventData eventData)
    {
        ToCursor();
        // With raycasts off, the piece does not cover the slot beneath it, so ElectricBoxHolder
        // can receive pointer enter and exit while dragging.
        GetComponent<Image>().raycastTarget = false;

        mScript.curPart = this;
        dragT = true;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        ResetPosytion();
        GetComponent<Image>().raycastTarget = true;

        //snap
        if (dragT == true)
        {
            // curSelecting names the holder under the pointer; a holder clears it when the
            // pointer leaves, so releasing over empty space matches no holder.
            if (targetHolder == mScript.curSelecting && rot == passRot)
            {
                Debug.Log("pass");
                mScript.corectedPuzz[passNumber] = true;
                mScript.CheckPanel();

                Destroy(this.gameObject);

            }
            else
            {
                Debug.Log("wrong");
            }
        }


        dragT = false;

        mScript.curPart = null;
    }

    // Start is called before the first frame update
    void Start()
    {
        // This stores the world position, matching ResetPosytion, which writes back to position
        // rather than localPosition.
        startPos = this.GetComponent<RectTransform>().position;

        thisRec = GetComponent<RectTransform>();

        eveSys = GameObject.Find("EventSystem").GetComponent<EventSystem>();
    }

    public void ToCursor()
    {
       
        this.GetComponent<RectTransform>().position = Input.mousePosition;
    }

    public void ResetPosytion()
    {
        thisRec.position = startPos;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        RectTransform g = thisRec;

        // Each click turns the piece 90 degrees. rot counts quarter turns from 0 to 3 and wraps,
        // so a piece needing passRot 2 takes two clicks from the start, or six.
        g.eulerAngles += new Vector3(0, 0, 90);

        rot++;

        if(rot > 3)
        {
            rot = 0;
        }

    }
}
