/*
 * Shows a calling animation and then removes itself. Start records service_event and refreshes
 * display_1 and HydroQuest right away. Update adds a dot every quarter second, cycling from one to
 * three dots, for twelve steps; it then shows the service text and destroys the object one second
 * later.
 */
using UnityEngine;
using UnityEngine.UI;

public class PhoneScr : MonoBehaviour
{
    public Text phoneText;

    public string baseS;

    public string dotsS;
    public int dI;
    public float timer;


    void Start()
    {
        MainFunction.AddGameEvent("service_event");

        GameObject.Find("display_1").GetComponent<Displayhydro>().SetCorrectText();
        GameObject.Find("HydroQuest").GetComponent<HydroQuestReder>().CheckStatus();

    }

    // Update is called once per frame
    void Update()
    {
        if (dI < 12)
        {
            timer += 1.0f * Time.deltaTime;

            if(timer > 0.25f)
            {
                Reload();
            }

        }

        if (dI == 12)
        {
            ServiceCalled();
        }
    }

    public void Reload()
    {
        timer = 0.0f;
        dI++;
        dotsS += ".";
        if (dotsS.Length > 3)
        {
            dotsS = ".";
        }
        phoneText.text = "Calling" + dotsS;
    }

    public void ServiceCalled()
    {
        // Moving dI past 12 stops both branches of Update, so ServiceCalled runs only once.
        dI = 88;
        phoneText.text = "(Service)";
        Invoke("EndPhone", 1.0f);
    }

    public void EndPhone()
    {
        Destroy(this.gameObject);
    }
}
