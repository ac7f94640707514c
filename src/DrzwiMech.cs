using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens the door and refreshes the event reader, both through SendMessage by method name.
/// </summary>
public class DrzwiMech : MonoBehaviour
{
    public GameObject drzwiObj;

    public GameObject evenReaderObject;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void Run()
    {
        drzwiObj.SendMessage("OpenDoor");
        evenReaderObject.SendMessage("CheckEventList");
    }
}
