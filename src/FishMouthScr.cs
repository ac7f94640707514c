using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;



/// <summary>
/// Empty behaviour; it adds nothing to the object it sits on.
/// </summary>
public class FishMouthScr : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {    
    }

    void Update()
    {
    }


}
