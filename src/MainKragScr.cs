/*
 * Holds the ring positions. Each SetKragPos stores one position and compares the whole array to
 * solvPos. On a match it records secoundbox_open, removes the puzzle UI, spawns nextBox and has
 * G4's GameEventReader recheck events.
 */
using UnityEngine;

public class MainKragScr : MonoBehaviour {
    public int[] kragPos;
    public int[] solvPos;
    public GameObject puzleUi;
    public GameObject nextBox;
    // Use this for initialization
    void Start () {
	
	}

    public void SetKragPos(int id,int pos)
    {
        kragPos[id] = pos;
        CompareArrays();
    }

    public void CompareArrays()
    {
        if (MainFunction.CheckIntArray(kragPos, solvPos))
        {
            MainFunction.AddGameEvent("secoundbox_open");
            Destroy(puzleUi);
            Instantiate(nextBox);
            GameObject.Find("G4").GetComponent<GameEventReader>().CheckEventList();
        }
    }

}
