/*
 * On enable, and whenever PhoneScr calls CheckStatus, reads three game events into flags. Only
 * when service_event, rura_event and clear_water are all reported does it hide displays and show
 * the hydro pump.
 */
using UnityEngine;

public class HydroQuestReder : MonoBehaviour
{
    public bool simCard;
    public bool dirtWater;
    public bool clearWater;

    public GameObject displays;

    public GameObject hydroPomp;

    private void OnEnable()
    {
        CheckStatus();
    }

    public void CheckStatus()
    {
        simCard = MainFunction.CheckGameEvent("service_event");
        dirtWater = MainFunction.CheckGameEvent("rura_event");
        clearWater = MainFunction.CheckGameEvent("clear_water") ;

        SetObjects();
    }

    public void SetObjects()
    {
        if(simCard == true && dirtWater == true && clearWater == true)
        {
            displays.SetActive(false);
            hydroPomp.SetActive(true);
        }
    }
}
