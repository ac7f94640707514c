/*
 * A four-digit dial. Each MachineButton click advances one digit from 0 to 9 with wrap-around, and
 * the digits show in disN. The lamp shows lRG[1] while every digit matches solvNumbers and lRG[0]
 * otherwise. The first match before bellsolved is recorded opens the box.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MachinePuzzScript : MonoBehaviour
{
    public int[] solvNumbers = new int[4] { 2, 2, 7, 8 };

    public int[] numbers;

    public Text[] disN;

    public Sprite[] lRG;

    public GameObject lampImg;

    public string statusName;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void AddNumber(int bId)
    {
        PlaySound.PlayName("machine", 1);

        numbers[bId] += 1;

        // The wrap keeps digits in the range 0 to 9, so one click on a 9 shows 0.
        if(numbers[bId] > 9)
        {
            numbers[bId] = 0;
        }

        DisplayNumbers();

        if (CompareNumbers())
        {
            lampImg.GetComponent<Image>().sprite = lRG[1];

            if (!MainFunction.CheckGameEvent("bellsolved"))
            {
                OpenBox();
            }
        }
        else
        {
            lampImg.GetComponent<Image>().sprite = lRG[0];
        }
    }

    public void DisplayNumbers()
    {
        for (int i = 0; i < numbers.Length; i++)
        {
            disN[i].text = numbers[i].ToString();
        }
    }

    public bool CompareNumbers()
    {
        List<bool> bL = new List<bool>();

        // The loop runs over numbers, so solvNumbers and disN must be at least as long as numbers.
        for (int i = 0; i < numbers.Length; i++)
        {
            if (numbers[i] == solvNumbers[i])
            {
                bL.Add(true);
            }
            else
            {
                bL.Add(false);
            }
        }

        if (bL.Contains(false))
        {
            return false;
        }

        return true;
    }

    public void OpenBox()
    {
        // Shows the first object in E1's GameEventReader activation list, removes the three papyri
        // items and records bellsolved so this runs only once, then makes bell_cover fall.
        GameObject.Find("E1").GetComponent<GameEventReader>().objectsToActive[0].SetActive(true);

        //deactive
        MainFunction.RemoveGameItem("papyri1");
        MainFunction.RemoveGameItem("papyri2");
        MainFunction.RemoveGameItem("papyri3");
        MainFunction.AddGameEvent("bellsolved");

        GameObject.Find("bell_cover").AddComponent<FallAndDestroy>();
    }
}
