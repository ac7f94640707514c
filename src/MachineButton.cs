using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Forwards its digit index to the machine puzzle on click.
/// </summary>
public class MachineButton : MonoBehaviour, IPointerClickHandler
{
    public int bId;
    public MachinePuzzScript mScript;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        mScript.AddNumber(bId);
    }
}
