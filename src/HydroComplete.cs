using UnityEngine;

/// <summary>
/// Swaps one object for another when the pump is solved.
/// </summary>
public class HydroComplete : MonoBehaviour
{
    public GameObject setActive;

    public GameObject setDeactive;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void RunHydroComplete()
    {
        //activ next db
        setActive.SetActive(true);
        setDeactive.SetActive(false);
    }
}
