/*
 * On each enable, checks every name in eventToCheck with MainFunction.CheckGameEvent. When
 * MainFunction.CheckBoolList accepts the results, it hides objectsToDeactive and then shows
 * objectsToActive. Nothing is undone when the events are not met, so the objects keep their
 * current state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpecialEventReader : MonoBehaviour
{

    public string[] eventToCheck;

    public GameObject[] objectsToDeactive;

    public GameObject[] objectsToActive;

    private void OnEnable()
    {
        CheckAll();
    }
    //on Enable
    public void CheckAll()
    {
        List<bool> tL = new List<bool>();


        for (int i = 0; i < eventToCheck.Length; i++)
        {
            if (MainFunction.CheckGameEvent(eventToCheck[i]))
            {
                tL.Add(true);
            }
            else
            {
                tL.Add(false);
            }
        }



        if (MainFunction.CheckBoolList(tL))
        {

            SetObjectStatus();
        }

    }

    //set objects visible status
    public void SetObjectStatus()
    {
        for (int i = 0; i < objectsToDeactive.Length; i++)
        {
            // Null entries are skipped, so unused slots may be left empty.
            if(objectsToDeactive.Length > i && objectsToDeactive[i] != null)
            {
                objectsToDeactive[i].SetActive(false);
            }
        }

        for (int i = 0; i < objectsToActive.Length; i++)
        {
            if(objectsToActive.Length > i && objectsToActive[i] != null)
            {
                objectsToActive[i].SetActive(true);
            }

        }
    }

   
}
