using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Dial arrow that sends its fixed value to MolPuzzle's TarczaMove when clicked.
/// </summary>
public class ArrowTarcza : MonoBehaviour, IPointerClickHandler
{
    public MolPuzzle mS;

    public int value;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        mS.TarczaMove(value);
    }
}
