/*
 * A valve puzzle. Each row shows rowsInt[i] + 1 active children, and HydroValve clicks advance one
 * row's value through 0 to 7. When the comparison with solvedInt passes
 * MainFunction.CheckBoolList, H2's HydroComplete runs and instatiateObject is spawned.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HydroPomp : MonoBehaviour
{
    public int[] rowsInt;

    public int[] solvedInt;

    public GameObject[] rowsObj;

    public GameObject instatiateObject;

    void Start()
    {
        ReloadHydro();
    }

    public void AddValue(int rowId)
    {
        rowsInt[rowId] += 1;
        // Values wrap, so a row at 7 returns to 0 and then shows a single child.
        if (rowsInt[rowId] > 7)
        {
            rowsInt[rowId] = 0;
        }

        ReloadHydro();

        if (CompareArray())
        {
            Debug.Log("pass hydro");

            GameObject.Find("H2").GetComponent<HydroComplete>().RunHydroComplete();

            Instantiate(instatiateObject);
        }
    }

    public void ReloadHydro()
    {
        for (int i = 0; i < rowsInt.Length; i++)
        {
            for (int j = 0; j < rowsObj[i].transform.childCount; j++)
            {
                // For example, rowsInt[i] = 2 activates children 0, 1 and 2 and deactivates the
                // rest. rowsObj needs as many entries as rowsInt.
                if (j < rowsInt[i] + 1)
                {
                    rowsObj[i].transform.GetChild(j).gameObject.SetActive(true);
                }
                else
                {
                    rowsObj[i].transform.GetChild(j).gameObject.SetActive(false);
                }
            }

        }
    }

    public bool CompareArray()
    {
        List<bool> tL = new List<bool>();

        // Only the first solvedInt.Length rows are compared, so rowsInt must be at least that
        // long.
        for (int i = 0; i < solvedInt.Length; i++)
        {
            if(rowsInt[i] == solvedInt[i])
            {
                tL.Add(true);
            }
            else
            {
                tL.Add(false);
            }
        }

        return MainFunction.CheckBoolList(tL);
    }
}
