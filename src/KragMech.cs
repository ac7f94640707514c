/*
 * Rotating ring in a puzzle. Each click steps it to the next of eight 45-degree positions and
 * reports the new position to the MainKragScr on G4. Update turns the image toward the target
 * angle at 120 degrees per second, and the starting position is read from kragPos by id.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class KragMech : MonoBehaviour, IPointerClickHandler
{
    public int CurPos;
    public int id;
    public int[] angel;
    public MainKragScr mScr;
    public float curAngel;

    // Use this for initialization

    void Start()
    {
        GetComponent<Image>().alphaHitTestMinimumThreshold = 0.1f;
        SetCircle();
        mScr = GameObject.Find("G4").GetComponent<MainKragScr>();
        CurPos = mScr.kragPos[id];
        if (mScr.puzleUi == null)
        {
            mScr.puzleUi = transform.parent.gameObject;
        }
        SetGfxPos();
    }

    public void SetCircle()
    {
        // The angles are 45, 90 and so on up to 360, so position 0 is 45 degrees and position 7 is
        // a full turn.
        angel = new int[8];
        int tmpAn = 0;
        for (int i = 0; i < angel.Length; i++)
        {
            tmpAn += 45;
            angel[i] = tmpAn;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        CurPos++;
        if (CurPos >= angel.Length)
        {
            CurPos = 0;
        }
        SetGfxPos();
        mScr.SetKragPos(id, CurPos);
        PlaySound.PlayName("stone_fall", 1);
    }

    public void SetGfxPos()
    {
        curAngel = angel[CurPos];
    }

    void Update()
    {
        float curEn = Mathf.MoveTowardsAngle(transform.eulerAngles.z, curAngel, 120 * Time.deltaTime);
        GetComponent<RectTransform>().localEulerAngles = new Vector3(0f, 0f, curEn);
    }
}
