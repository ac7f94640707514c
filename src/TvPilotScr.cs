using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Each click flips side and swaps two groups of objects: side false shows pSideA and hides pSideB,
/// and side true does the reverse. Starting from false, the first click sets side to true.
/// </summary>
public class TvPilotScr : MonoBehaviour, IPointerClickHandler
{
    public GameObject[] pSideA;
    public GameObject[] pSideB;

    public bool side;

    public void OnPointerClick(PointerEventData eventData)
    {
        side = !side;

        if (side == false)
        {
            for (int i = 0; i < pSideA.Length; i++)
            {
                pSideA[i].SetActive(true);
            }

            for (int i = 0; i < pSideB.Length; i++)
            {
                // Only pSideB entries are null-checked, so every pSideA entry must be assigned.
                if (pSideB[i] != null)
                {
                    pSideB[i].SetActive(false);
                }
                
            }
        }

        else
        {
            for (int i = 0; i < pSideA.Length; i++)
            {
                pSideA[i].SetActive(false);
            }

            for (int i = 0; i < pSideB.Length; i++)
            {
                if (pSideB[i] != null)
                {
                    pSideB[i].SetActive(true);
                }

            }
        }

    }
}
