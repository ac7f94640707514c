/*
 * On click, activates each object in toActive, then deactivates each one in toDeactive, skipping
 * empty entries. Finally it hides this object if hideAfterClick is set. ClicFunction is public, so
 * other code can run the same switch without a click.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnClickSetActive : MonoBehaviour, IPointerClickHandler
{
    public GameObject[] toActive;
    public GameObject[] toDeactive;
    public bool hideAfterClick;

    //Detect if a click occurs
    public void OnPointerClick(PointerEventData eventData)
    {
        ClicFunction();
    }

    public void ClicFunction()
    {


        for (int i = 0; i < toActive.Length; i++)
        {
            if (toActive[i] != null)
            {
                toActive[i].SetActive(true);
            }
            
        }

        // Deactivation runs second, so an object listed in both arrays ends up inactive.
        for (int i = 0; i < toDeactive.Length; i++)
        {
            if (toDeactive[i] != null)
            {
                toDeactive[i].SetActive(false);
            }


        }


        if (hideAfterClick)
        {
            gameObject.SetActive(false);
        }

    }


}
