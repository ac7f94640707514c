using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Gem that snaps onto its slot's world position at start.
/// </summary>
public class GemMol : MonoBehaviour
{
    public MolPuzzle mPuzz;

    public Image gfx;

    public GameObject curSlot;


    // Start is called before the first frame update
    void Start()
    {
        //position
        gameObject.transform.position = curSlot.transform.position;
    }
}
