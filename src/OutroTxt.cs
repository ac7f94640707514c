/*
 * Plays the outro in two phases timed in Update. After 5 seconds it shows the title window, then
 * types the outro text one character per timeInterval seconds and shows the end button after the
 * last character.
 */
using UnityEngine;
using UnityEngine.UI;

public class OutroTxt : MonoBehaviour {
    public int faza;
    public Text txtObject;
    public string txtS;
    public int charInt;
    public bool stop;
    public float charT;
    public float timeInterval;
    public GameObject titleWindow;
    public GameObject endButton;
    public GameObject credits;
    // Use this for initialization
    void Start () {
        txtS = SetTxt.GetTextFull("outro");
    }
	
	// Update is called once per frame
	void Update () {
        charT += 1 * Time.deltaTime;
        if (faza == 0)
        {
            if (charT > 5)
            {
                NextPhase();
            }
        }
        if (faza == 1)
        {
            if(charT> timeInterval && !stop)
            {
                AddLetter();
            }
        }
    }

    public void NextPhase()
    {
        charT = 0;
        titleWindow.SetActive(true);

        faza = 1;
    }

    public void AddLetter()
    {
        charT = 0;
        // At most one character is added per frame, so a timeInterval shorter than a frame still
        // types only one character per frame.
        txtObject.text += txtS[charInt];
        charInt++;
        if(charInt >= txtS.Length)
        {
            endButton.SetActive(true);
            stop = true;
        }
    }

    public void GoToCredits()
    {
        Instantiate(credits);
    }


}
