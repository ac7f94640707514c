/*
 * On each enable, checks which eventsToComplete appear in GameData.node.gameEvents and gives each
 * matching symbol its solved sprite. When MainFunction.CheckBoolList accepts the results, it
 * records hide_picture and asks gR to re-read events. On the first such pass only, it plays
 * animacja_stol in a new video window and records anim_E.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomEScr : MonoBehaviour
{

    public string[] eventsToComplete;

    public GameObject[] symbols;

    public Sprite[] solvedSprite;

    public GameObject hiddenHole;

    public GameObject videoWindow;

    public GameEventReader gR;

    private void OnEnable()
    {
        Reload();
    }

    // Start is called before the first frame update
    void Start()
    {
       
    }

    public void Reload()
    {

        List<bool> tL = new List<bool>();

        for (int i = 0; i < eventsToComplete.Length; i++)
        {
            // eventsToComplete, symbols and solvedSprite are matched by index, so the other two
            // arrays need at least as many entries.
            if (GameData.node.gameEvents.Contains(eventsToComplete[i]))
            {
                symbols[i].GetComponent<SpriteRenderer>().sprite = solvedSprite[i];

                tL.Add(true);
            }
            else
            {
                tL.Add(false);
            }
        }


        //check tL
        if (MainFunction.CheckBoolList(tL) == true)
        {
            MainFunction.AddGameEvent("hide_picture");
            gR.CheckEventList();

            if (!MainFunction.CheckGameEvent("anim_E"))
            {
                GameObject wP = Instantiate(videoWindow);
                wP.GetComponent<VidPlayerScr>().PlayClip("animacja_stol");

                MainFunction.AddGameEvent("anim_E");
            }


        }
    }

}
