/*
 * Loads a prefab from Resources at folderName/prefName and instantiates it, then destroys its own
 * GameObject and returns the new instance. MainFunction.InstantiateObject creates a temporary
 * carrier object that exists only to make this call.
 */
using UnityEngine;

public class InstatiateTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    public GameObject InstatiatePrefab(string folderName, string prefName)
    {

        GameObject tmpO = (GameObject)Instantiate(Resources.Load<GameObject>(folderName + "/" + prefName) as GameObject);
        Destroy(gameObject);
        return tmpO;

    }

}
