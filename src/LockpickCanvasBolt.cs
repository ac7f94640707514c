/*
 * One bolt of the lock puzzle. Each click moves it one step down from its start position and
 * reports boltId to LocpickCanvasScr, which may reset every bolt through ResetBolt.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LockpickCanvasBolt : MonoBehaviour, IPointerClickHandler
{
    public LocpickCanvasScr mScr;

    public RectTransform tR;

    public int boltId;

    public int curPos;

    public Vector3 sV;

    public float distance = 22.0f;

    // Start is called before the first frame update
    void Start()
    {
        tR = GetComponent<RectTransform>();

        sV = tR.localPosition;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        BoltMoves();
    }

    public void BoltMoves()
    {
        curPos += 1;

        SetBoltPos();

        mScr.BoltMove(boltId);
    }

    public void ResetBolt()
    {
        curPos = 0;
        tR.localPosition = sV;

        SetBoltPos();
    }

    public void SetBoltPos()
    {
        // For example, with distance 22 and curPos 3, the bolt sits 66 units below its start
        // height.
        tR.localPosition = new Vector3(sV.x, sV.y + (curPos * -distance), sV.z);
    }
}
