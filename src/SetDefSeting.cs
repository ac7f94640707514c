/*
 * Logs its object's name when it starts.
 */
using UnityEngine;

public class SetDefSeting : MonoBehaviour
{
    public string testLang = "pl";
    void Start()
    {
        Debug.Log(this.gameObject.name);
    }

}
