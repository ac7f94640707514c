/*
 * Close button that plays a sound and destroys a given canvas on click. While hovered it shrinks
 * its image to 80 percent, and on exit it restores the size saved at Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;


public class CloseCanvasButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject thisCanvas;
    public GameObject buttonImageObject;
    public RectTransform thisRect;
    public Vector2 startrecVec;
    void Start()
    {
        thisRect = buttonImageObject.gameObject.GetComponent<RectTransform>();
        // The size is saved once, so each hover scales the original size and repeated hovers do
        // not shrink it further.
        startrecVec = thisRect.sizeDelta;
        GetComponent<Button>().onClick.AddListener(DestroyThisCanvas);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        thisRect.sizeDelta = startrecVec * 0.8f;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        thisRect.sizeDelta = startrecVec;
    }

    public void DestroyThisCanvas()
    {
        PlaySound.PlayName("close_x", 1f);
        Destroy(thisCanvas);
    }
}
