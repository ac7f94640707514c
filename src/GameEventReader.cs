/*
 * Each time its object is enabled, checks a list of game events and, for each event reached, turns
 * on and off the objects at the same index.
 */
using UnityEngine;

public class GameEventReader : MonoBehaviour
{
    public string[] eventToCheck;
    public GameObject[] objectsToDeactive;
    public GameObject[] objectsToActive;


    private void OnEnable()
    {
        CheckEventList();
    }

    public void CheckEventList()
    {
        // Arrays line up by index: if eventToCheck[1] is reached, objectsToActive[1] turns on and
        // objectsToDeactive[1] turns off; a shorter array or a null entry just skips that side.
        for(int i=0; i<eventToCheck.Length; i ++)
        {
            if(MainFunction.CheckGameEvent(eventToCheck[i]))
            {
                if(objectsToActive.Length > i)
                {
                    if (objectsToActive[i] != null)
                        objectsToActive[i].SetActive(true);
                }

                if(objectsToDeactive.Length > i)
                {
                    if (objectsToDeactive[i] != null)
                        objectsToDeactive[i].SetActive(false);
                }
               
            }
        }
    }


}
