/*
 * Shrinks a UI element to 80 percent of its starting size while it is pressed and restores that
 * size on release. The starting size is captured once in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonEfectImage : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Vector2 sSzie;
    public RectTransform thisR;

    public void OnPointerDown(PointerEventData eventData)
    {
        thisR.sizeDelta = sSzie * 0.8f;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        thisR.sizeDelta = sSzie;
    }

    // Start is called before the first frame update
    void Start()
    {
        thisR = GetComponent<RectTransform>();

        sSzie = thisR.sizeDelta;
    }
}
