/*
 * Checks a combination built from bolt clicks: curCon counts the steps for each bolt and
 * correctCon holds the targets. Pushing a bolt past 3 or past its target resets all bolts, so each
 * bolt must be clicked exactly its target count. On a full match it records eventAddName, asks the
 * named object's GameEventReader to re-read events, plays a sound and destroys itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LocpickCanvasScr : MonoBehaviour
{

    public int[] correctCon;

    public int[] curCon;

    public GameObject[] bolts;

    public string eventAddName;

    public string reloadEventReaderGameObject;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    public void BoltMove(int bId)
    {
        PlaySound.PlayName("move", 1);

        curCon[bId] += 1;

        if (curCon[bId] > 3)
        {
            ResetAllBolt();
        }

        if(curCon[bId] > correctCon[bId])
        {
            ResetAllBolt();
        }


        CompareArrays();
    }

    public void ResetAllBolt()
    {
        // curCon and bolts are parallel, so bolts needs at least curCon.Length entries, each with
        // a LockpickCanvasBolt.
        for (int i = 0; i < curCon.Length; i++)
        {
            curCon[i] = 0;

            bolts[i].GetComponent<LockpickCanvasBolt>().ResetBolt();
            
        }

    }

    public void CompareArrays()
    {

        List<bool> tList = new List<bool>();

        for (int i = 0; i < correctCon.Length; i++)
        {
            if (curCon[i] == correctCon[i])
            {
                tList.Add(true);
            }
            else
            {
                tList.Add(false);
            }
        }

        if(MainFunction.CheckBoolList(tList))
        {
            Debug.Log("list ok");
            MainFunction.AddGameEvent(eventAddName);
            GameObject.Find(reloadEventReaderGameObject).GetComponent<GameEventReader>().CheckEventList();

            PlaySound.PlayName("szafka1", 1);

            Destroy(this.gameObject);
        }
        else
        {
            Debug.Log("list fail");
        }


    }
}
