/*
 * Destroys its GameObject on every enable if nameS is on the save data's destroy list, so objects
 * whose names were added there, such as items put into the inventory, stay gone when shown again.
 */
using UnityEngine;

public class ObjectStaus : MonoBehaviour
{

    public string nameS;
    public bool toDestroy, toShow;
    public GameObject thisObject;
    public ObjectStaus thisOs;
    public string statusInfo;

    public int[] intArray;

    // Use this for initialization
    void OnEnable()
    {

        if (MainFunction.CheckDestroyList(nameS))
        {
            Destroy(gameObject);
        }


    }


}
