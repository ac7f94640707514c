/*
 * Component whose only method, Start, is empty, so it adds no behavior of its own.
 */
using UnityEngine;

public class AddAchivOnClick : MonoBehaviour
{
    void Start()
    {
        
    }

}
