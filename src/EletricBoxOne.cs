using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Swaps itself for the second box stage once "Ebox01_done" is recorded.
/// </summary>
public class EletricBoxOne : MonoBehaviour
{
    public GameObject boxVerTwo;
    // Start is called before the first frame update
    void Start()
    {
        CheckPuzz();
    }


    public void CheckPuzz()
    {
        if (MainFunction.CheckGameEvent("Ebox01_done"))
        {
            Instantiate(boxVerTwo);
            Destroy(this.gameObject);
        }
    }
}
