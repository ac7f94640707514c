/*
 * A keypad safe. Each received string is appended to curstring and shown, and at exactly five
 * characters curstring is compared with correctString. A match records sejf_open, removes
 * kod_sejf, asks E's GameEventReader to re-read events and destroys the keypad's parent. A
 * mismatch shows WRONG and clears the input.
 */
using UnityEngine;
using UnityEngine.UI;

public class SejfReciver : MonoBehaviour
{
    //reciver message

    public string curstring;

    public string correctString;

    public Text displaytxt;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void ReciveText(string rS)
    {
        //recive text
        curstring += rS;
        // With single-character keys, the fifth press triggers the comparison in CompareString.
        PlaySound.PlayName("beep_ok", 1);

        //check lenght
        CompareString();
    }

    public void CompareString()
    {

        displaytxt.text = curstring;

        //set display
        if (curstring.Length == 5)
        {
            //chceck string

            if (curstring == correctString)
            {
                displaytxt.text = "-OK-";
                curstring = "";
                MainFunction.AddGameEvent("sejf_open");
                MainFunction.RemoveGameItem("kod_sejf");

                GameObject.Find("E").GetComponent<GameEventReader>().CheckEventList();

                PlaySound.PlayName("szafka1", 1);

                Destroy(this.transform.parent.gameObject);
            }
            else
            {
                displaytxt.text = "WRONG";
                PlaySound.PlayName("wrong_pc", 1);
                curstring = "";
            }
        }
    }
}
