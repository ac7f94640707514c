/*
 * On a left click, when instatiateObject is set and no item is held, spawns objectInstance at the
 * world origin. It then plays customSound if one is assigned, or else the rotating open sound.
 * Clicking while holding an item plays the zap sound instead and spawns nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class InteractObject : MonoBehaviour, IPointerClickHandler
{

    public bool instatiateObject;
    public AudioClip customSound;
    public GameObject objectInstance;

    //Detect if a click occurs
    public void OnPointerClick(PointerEventData eventData)
    {
        // In the Unity event system, pointer id -1 is the left mouse button.
        int pI = eventData.pointerId;

        if (instatiateObject && GameData.itemInHand == null && pI == -1)
        {
            Instantiate(objectInstance, new Vector3(0,0,0), Quaternion.identity);

            if(customSound == null)
            {
                PlaySound.PlayOpenSound(1f);
            }
            if (customSound != null)
            {
                PlaySound.PlayClip(customSound, 1f);
            }
        }
        else if(instatiateObject && GameData.itemInHand != null){
            PlaySound.PlayName("zap", 1f);
        }


       




    }



}
