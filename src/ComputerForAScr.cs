/*
 * Computer screen that reacts to a pendrive. If pc_pendrive is recorded and pendrive_spiders is
 * not, it consumes the item, records pendrive_spiders, grants an achievement and runs a timed
 * loading text before closing. Otherwise it shows a message and a back button that returns to
 * compC.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComputerForAScr : MonoBehaviour {
    public Text titleTxt;
    public Text loadingTxt;
    public GameObject backButton;
    public GameObject compC;
    public GameItem thisItem;
    public int loopC;
    public string loadingS;
    public string loadingDots;
    public bool onceSnd;
    // Use this for initialization
    void Start () {
	    if(MainFunction.CheckGameEvent("pc_pendrive")&&!MainFunction.CheckGameEvent("pendrive_spiders"))
        {
            PlaySound.PlayName("Flash memory device  detected", 2);
            titleTxt.text = SetTxt.GetTextFromLine("komp3", 9);
            // With the back button hidden, the screen cannot be left while the loading runs.
            backButton.SetActive(false);
            loadingTxt.gameObject.SetActive(true);
            loadingTxt.text = SetTxt.GetTextFromLine("komp3", 10);
            // The base text is kept so that dots can be added to it on each tick.
            loadingS = loadingTxt.text;
            MainFunction.RemoveGameItem("pendrive");
            GameData.node.gameEvents.Add("pendrive_spiders");
            MainFunction.AddAchivment("photo_a");
            Invoke("ShortLoop", 0.3f);
        }
        else
        {
            PlaySound.PlayName("Flash memory device not detected", 2);
            backButton.GetComponent<Button>().onClick.AddListener(ExitB);
            titleTxt.text = SetTxt.GetTextFromLine("komp3", 8);
            SetTxt.SetButtonTextObjectText(backButton, "komp3", 3);
        }
    }

    public void ExitB()
    {
        compC.SetActive(true);
        gameObject.SetActive(false);
    }

    public void ShortLoop()
    {
        loadingDots += ".";
        // The dots cycle from one to five, then drop back to none on the next tick.
        if (loadingDots.Length > 5)
        {
            loadingDots = "";
        }
        loadingTxt.text = loadingS + loadingDots;
        if (loopC == 10&& !onceSnd)
        {
            onceSnd = false;
            PlaySound.PlayName("File copying completed", 2);
        }
        // Reschedules itself every 0.3 s. The 25th call, about 7.5 s after Start, raises loopC to
        // 25 and also runs the finishing block below.
        if (loopC<25)
        {
            loopC++;
            Invoke("ShortLoop", 0.3f);
        }
        if (loopC == 25)
        {
            GameObject.Find("ludek_a").transform.GetChild(0).gameObject.SetActive(true);
            PlaySound.PlayName("place the media in the VR unit", 2);
            Destroy(transform.parent.gameObject);
        }
    }
}
