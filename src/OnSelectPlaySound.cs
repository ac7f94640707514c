/*
 * Plays the named sound when the pointer enters, falling back to nuts when soundName is empty.
 */
using UnityEngine;
using TMPro;
using UnityEngine.EventSystems;



public class OnSelectPlaySound : MonoBehaviour, IPointerEnterHandler
{
    public string soundName;


    public void OnPointerEnter(PointerEventData eventData)
    {
        if(soundName == "")
            PlaySound.PlayName("nuts", 0.6f);
        else
            PlaySound.PlayName(soundName, 0.6f);
    }
   

}
