/*
 * On a left click, spawns the VidPlayer prefab from Resources and has its VidPlayerScr play the
 * clip named by videoName.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnClickPlayVideo : MonoBehaviour, IPointerClickHandler
{
    public string videoName; 

    void Start()
    {
        
    }

    //Detect if a click occurs
    public void OnPointerClick(PointerEventData eventData)
    {
        // Pointer id -1 is the left mouse button.
        if (eventData.pointerId == -1 )
        {
            GameObject tmp =  Instantiate(Resources.Load<GameObject>("Prefabs/VidPlayer"));
            tmp.GetComponent<VidPlayerScr>().PlayClip(videoName);

        }
    }


}
