/*
 * Plays a click sound only when no item is held. It plays either the named sound from Resources
 * or, with moreSound set, the clips in soundsN in turn.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PlaySoundOnClick : MonoBehaviour, IPointerClickHandler
{
    public string soundName;
    public bool moreSound;
    public AudioClip[] soundsN;
    public int curS;


    void Start()
    {
        
    }



    //Detect if a click occurs
    public void OnPointerClick(PointerEventData eventData)
    {

        if (GameData.itemInHand == null && !moreSound)
        {
            PlaySound.PlayName(soundName, 1f);
        }

        if (GameData.itemInHand == null && moreSound)
        {
            PlaySound.PlayClip(soundsN[curS],1f);
            // curS wraps to 0 after the last clip, so with 3 clips the order is 0, 1, 2, 0.
            curS++;
            if(curS == soundsN.Length)
            {
                curS = 0;
            }
        }




    }
}
