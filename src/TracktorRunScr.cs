/*
 * RunTractor plays a sound, asks A2's GameEventReader to re-read events and starts a BlackOut fade
 * aimed at A2. When the screen is dark, BlackOut sends BlackOutEnd to A2; where this script is on
 * A2, that shows targetScene and hides thisScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TracktorRunScr : MonoBehaviour
{

    public GameObject thisScene;

    public GameObject targetScene;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void RunTractor()
    {
        PlaySound.PlayName("tractor", 1);
        //run tractor with black
        GameObject.Find("A2").GetComponent<GameEventReader>().CheckEventList();
        GameObject bl = Resources.Load<GameObject>("Prefabs/black_out"); //instantiate
        bl = Instantiate(bl);
        bl.GetComponent<BlackOut>().SetReciver("A2");
        bl.GetComponent<BlackOut>().startStop = 1;


    }

    public void BlackOutEnd()
    {
        targetScene.SetActive(true);
        thisScene.SetActive(false);
    }
}
