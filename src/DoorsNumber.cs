/*
 * While hovered, shows the info window and puts this door's number sprite into it; leaving hides
 * the window but keeps the last sprite.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DoorsNumber : MonoBehaviour,IPointerEnterHandler, IPointerExitHandler {
    public GameObject infoWindow;
    public GameObject roomNumberGfxObject;
    public Sprite thisDoorNumber;
    // Use this for initialization
    void Start () {
	
	}

    public void OnPointerEnter(PointerEventData eventData)
    {
        infoWindow.SetActive(true);
        roomNumberGfxObject.GetComponent<SpriteRenderer>().sprite = thisDoorNumber;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        infoWindow.SetActive(false);
    }
}
