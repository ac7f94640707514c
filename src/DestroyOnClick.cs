/*
 * Removes the object on any click, first playing its own clip if one is set, otherwise the bag
 * sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DestroyOnClick : MonoBehaviour,IPointerClickHandler {
    public AudioClip customSfx;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (customSfx == null)
        {
            PlaySound.PlayBagSound();
        }
        else
        {
            PlaySound.PlayClip(customSfx, 1);
        }
        Destroy(gameObject);
    }
}
