/*
 * Flipbook animation in which each child is a frame, shown alone in turn every 0.18 seconds. After
 * the last frame, a 30-frame set plays a sound. Four seconds later it fades the parent, adds this
 * object's name to the destroy list and removes it.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpiderAnimScr : MonoBehaviour {
    public List<GameObject> framesA;
    public int fCount;

	// Use this for initialization
	void Start () {
	    for(int i=0;i< gameObject.transform.childCount; i++)
        {
            framesA.Add(transform.GetChild(i).gameObject);
        }

        foreach(GameObject x in framesA)
        {
            x.SetActive(false);
        }
        PlayAnim();
    }
	
	public void PlayAnim()
    {
        foreach (GameObject x in framesA)
        {
            x.SetActive(false);
        }
        framesA[fCount].SetActive(true);
        fCount++;
        if (fCount < framesA.Count)
        {
            Invoke("PlayAnim", 0.18f);
        }
        else
        {
            // Only exactly 30 children reach this ending; any other count simply stops on its last
            // frame.
            if (fCount == 30)
            {
                fCount = 88;
                PlaySound.PlayName("ambience_5", 1);
                Invoke("EndScene", 4);
            }
        }
    }

    public void EndScene()
    {
        Debug.Log("end scene");
        transform.parent.gameObject.AddComponent<FadeDownSprite>();
        MainFunction.AddToDestroyList(gameObject.name);
        Destroy(gameObject);
    }
}
