/*
 * Each click turns the valve 30 degrees and plays a sound. It advances HydroPomp row valveId only
 * once clear_water is reported; before that the turn is visual only.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HydroValve : MonoBehaviour, IPointerClickHandler
{
    public HydroPomp hydroScr;

    public int valveId;

    public void OnPointerClick(PointerEventData eventData)
    {
        transform.localEulerAngles += new Vector3(0, 0, 30);

        PlaySound.PlayName("valve", 1);

        if (MainFunction.CheckGameEvent("clear_water"))
        {
            hydroScr.AddValue(valveId);
        }
    }
}
