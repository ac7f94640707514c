/*
 * Holds the state of a parts-in-slots puzzle. ElectricPart sets one corectedPuzz entry per
 * correctly placed part and calls CheckPanel, which gives each finished slot its pass sprite. When
 * MainFunction.CheckBoolList accepts all entries, it records Ebox02_done, asks B1's
 * GameEventReader to re-read events and plays a sound.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ElectricBoxTwo : MonoBehaviour
{
    public ElectricPart curPart;
    public string curSelecting;
    public bool[] corectedPuzz;
    public Image[] holdersImg;
    public Sprite[] passSprite;
    public GameObject[] puzzlePart;

    // Start is called before the first frame update
    void Start()
    {
        // On reload after completion, every slot is marked finished and shown solved, and the
        // loose parts are destroyed.
        if (MainFunction.CheckGameEvent("Ebox02_done"))
        {
            Debug.Log("ebox2 done");
            for (int i = 0; i < corectedPuzz.Length; i++)
            {
                corectedPuzz[i] = true;
            }

            CheckPanel();

            foreach (GameObject s in puzzlePart)
            {
                Destroy(s);
            }

        }
    }

    public void CheckPanel()
    {
        // holdersImg and passSprite are indexed like corectedPuzz, so each needs at least as many
        // entries.
        for(int i = 0; i < corectedPuzz.Length; i++)
        {
            if (corectedPuzz[i] == true)
            {
                holdersImg[i].sprite = passSprite[i];

            }
        }

        if(MainFunction.CheckBoolList(new List<bool>(corectedPuzz)) == true)
        {
            MainFunction.AddGameEvent("Ebox02_done");

            GameObject.Find("B1").GetComponent<GameEventReader>().CheckEventList();

            PlaySound.PlayName("zap", 1);

        }
    }
}
