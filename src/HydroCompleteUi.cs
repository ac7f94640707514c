using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Closes the panel by destroying thisO.
/// </summary>
public class HydroCompleteUi : MonoBehaviour
{
    public GameObject thisO;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void CloseThisUi()
    {
        Destroy(thisO);
    }
}
