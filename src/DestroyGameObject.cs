/*
 * Removes its object on Start and, unless dontSave is set, first records the object's name once in
 * the shared toDestroyList.
 */
using UnityEngine;

public class DestroyGameObject : MonoBehaviour
{
    public bool dontSave;
    void Start()
    {
        if(!dontSave)
        if(!GameData.node.toDestroyList.Contains(this.gameObject.name))
        {
           
            GameData.node.toDestroyList.Add(this.gameObject.name);
        }

        Destroy(this.gameObject);
    }

    
}
