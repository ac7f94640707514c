/*
 * An organ key. Pressing it sends bId to OrgansScr.GetOrganButton and shrinks the key to 80
 * percent; releasing it restores full scale. The click handler is empty, so the note plays on
 * press.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OrganButon :MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{

    public OrgansScr mScr;
    public int bId;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnPointerClick(PointerEventData eventData)
    {

    }

    public void OnPointerDown(PointerEventData eventData)
    {

        mScr.GetOrganButton(bId);

        this.transform.localScale =  new Vector3(0.8f, 0.8f, 0.8f);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
       
        this.transform.localScale = new Vector3(1, 1, 1);
    }
}
