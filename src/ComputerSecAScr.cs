/*
 * Middle computer screen with three localized buttons. Minus returns to compA unless
 * pendrive_spiders is recorded, in which case it only plays a sound. Plus opens compD, and exit
 * destroys the whole canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComputerSecAScr : MonoBehaviour {
    public Text disTxt;
    public GameObject pMinus;
    public GameObject pPlus;
    public GameObject bExit;
    public GameObject compA;
    public GameObject compC;
    public GameObject compD;
    public GameObject thisCanvas;
    // Use this for initialization
    void Start () {

	    disTxt.text = SetTxt.GetTextFromLine("komp3", 0);
        SetTxt.SetButtonTextObjectText(pMinus, "komp3", 1);
        SetTxt.SetButtonTextObjectText(pPlus, "komp3", 2);
        SetTxt.SetButtonTextObjectText(bExit, "komp3", 3);
        pMinus.GetComponent<Button>().onClick.AddListener(Back);
        pPlus.GetComponent<Button>().onClick.AddListener(CompDFunc);
        bExit.GetComponent<Button>().onClick.AddListener(CloseComputer);
	}

    public void Back()
    {
        if (!GameData.node.gameEvents.Contains("pendrive_spiders"))
        {
            compA.SetActive(true);
            gameObject.SetActive(false);
        }
        else
        {
            PlaySound.PlayName("wrong_pc", 1);
        }
    }

    public void CompDFunc()
    {
        compD.SetActive(true);
        gameObject.SetActive(false);
    }

    public void CloseComputer()
    {
        Destroy(thisCanvas);
    }
}
