/*
 * Puzzle page. At Start it shares the curPos array of the serce_puzzle object and places each
 * piece. SetCurPos cycles one entry through 0 to 5 and then checks for the solution.
 */
using UnityEngine;

public class SerceUiPage : MonoBehaviour {
    public SercePuzle puzStage;
    public int[] curPos;
    public int[] puzSolved;
    public GameObject[] swords;
	// Use this for initialization
	void Start () {
        puzSolved = new int[7] { 2, 4, 1, 2, 3, 1, 5 };
        puzStage = GameObject.Find("serce_puzzle").GetComponent<SercePuzle>();
        // The array reference is shared, so changes made here are already seen by SercePuzle and
        // outlive this page.
        curPos = puzStage.curPos;
        foreach(GameObject x in swords)
        {
            x.GetComponent<MieczScr>().SetStartPos();
        }
	}

    public void SetCurPos(int id)
    {
        curPos[id]++;
        if (curPos[id] > 5)
        {
            curPos[id] = 0;
        }
        puzStage.curPos = curPos;
        CheckPuzzle();
    }

    public int GetCurPos(int id)
    {
        return curPos[id];
    }

    public void CheckPuzzle()
    {
        // Solved only once, guarded by sword_puzzle_v: it drops klapka_J, closes this page and
        // takes serce schema2 if held.
        if(MainFunction.CheckIntArray(curPos, puzSolved))
        {
            if (!MainFunction.CheckGameEvent("sword_puzzle_v"))
            {
                MainFunction.AddGameEvent("sword_puzzle_v");
                GameObject.Find("klapka_J").AddComponent<FallAndDestroy>();
                Destroy(gameObject);
                if (MainFunction.FindGameItemByName("serce schema2"))
                {
                    MainFunction.RemoveGameItem("serce schema2");
                }
            }
        }
    }
}
