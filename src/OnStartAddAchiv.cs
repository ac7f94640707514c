/*
 * Records eventNameToAdd as a game event when the object starts.
 */
using UnityEngine;

public class OnStartAddAchiv : MonoBehaviour
{
    public string eventNameToAdd;
    void Start()
    {
        MainFunction.AddGameEvent(eventNameToAdd);
    }


}
