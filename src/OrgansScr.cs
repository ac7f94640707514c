/*
 * Plays organ notes and checks them against puzzleSolution. Each press plays the clip at a pitch
 * set by the key id, fires that key's particles and appends the id to curKeys. After eight correct
 * keys in a row, ChceckSong records organs_ok once and makes klapka fall.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OrgansScr : MonoBehaviour
{

    public AudioSource thisA;

    public AudioClip orgS;

    public GameObject[] parts;

    public int[] puzzleSolution;

    public List<int> curKeys;

    public List<bool> checkList;

    // Start is called before the first frame update
    void Start()
    {
        thisA = GetComponent<AudioSource>();
    }

    public void GetOrganButton(int bId)
    {
        thisA.Stop();
        // For example, key 3 plays at pitch 1.3.
        thisA.pitch = 1.0f + (bId * 0.1f);
        thisA.PlayOneShot(orgS);

        parts[bId].GetComponent<ParticleSystem>().Play();

        curKeys.Add(bId);

        ChceckSong();
    }

    public void ChceckSong()
    {
        checkList.Clear();

        for (int i = 0; i < curKeys.Count; i++)
        {
            if(curKeys[i] == puzzleSolution[i])
            {
                checkList.Add(true);
            }
            else
            {
                // A wrong key empties both lists, so the tune restarts from its first note.
                // puzzleSolution needs at least eight entries.
                curKeys.Clear();
                checkList.Clear();
            }
        }

        if (checkList.Count == 8)
        {
            if (!MainFunction.CheckGameEvent("organs_ok"))
            {
                MainFunction.AddGameEvent("organs_ok");

                GameObject.Find("klapka").AddComponent<FallAndDestroy>();
            }

            curKeys.Clear();
            checkList.Clear();


        }

    }
}
