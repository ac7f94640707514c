/*
 * Checks whether four numbered game events all hold and, when MainFunction.CheckBoolList accepts
 * the results, records altar_solved, shows downStairs and wneka_czacha, and makes this altar fall.
 * CheckPuzzle first asks mainReciver's GameEventReader to re-read the event list and only then
 * builds the check.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AltarScr : MonoBehaviour
{
    public GameObject mainReciver;

    public GameObject downStairs;

    public GameObject wneka_czacha;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void CheckPuzzle()
    {

        mainReciver.GetComponent<GameEventReader>().CheckEventList();


        List<bool> tbL = new List<bool>();

        // i runs from 1 to 4, so the keys checked are k1_s, k2_s, k3_s and k4_s.
        for (int i = 1; i < 5; i++)
        {
            if(MainFunction.CheckGameEvent("k"+ i + "_s"))
            {
                Debug.Log("true");
                tbL.Add(true);
            }
            else
            {
                tbL.Add(false);
            }
        }

        if (MainFunction.CheckBoolList(tbL))
        {
            Debug.Log("Dolved");
            MainFunction.AddGameEvent("altar_solved");

            //enable
            downStairs.SetActive(true);
            wneka_czacha.SetActive(true);

            gameObject.AddComponent<FallAndDestroy>();
        }
            
    }

}
