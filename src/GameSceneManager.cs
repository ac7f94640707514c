/*
 * Treats every direct child of the GameObject named GameScene as a scene and collects them into
 * scenesgame. It can activate one scene by name while deactivating the rest, or report which one
 * is active. Each public call first re-runs GetAllScenes; if GameScene cannot be found, that call
 * does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameSceneManager : MonoBehaviour
{

    public GameObject rootObject;
    public List<GameObject> scenesgame;

    void Start()
    {
       
        GetAllScenes();
    }
    public bool GetAllScenes()
    {
        try
        {
            rootObject = GameObject.Find("GameScene");
            for (int i = 0; i < rootObject.transform.childCount; i++)
            {
                // The list is not cleared first, so repeated calls add the same children again.
                // SetActiveScene and GetActiveSceneName still give the same result, because they
                // treat each entry alike.
                scenesgame.Add(rootObject.transform.GetChild(i).gameObject);
            }
            return true;
        }
        catch(System.Exception)
        {
            
            // Reached when GameScene is not found: rootObject is then null, so reading its
            // transform throws.
            Debug.Log("Nosacene");
            return false;
        }


    }
    public void SetActiveScene(string sName)
    {
        if (GetAllScenes())
        {
            foreach(GameObject g in scenesgame)
            {
                // Every child whose name differs from sName is hidden, so if no name matches, all
                // scenes end up inactive.
                if (g.name != sName)
                {
                    g.SetActive(false);
                }
                if (g.name == sName)
                {
                    g.SetActive(true);
                }

            }

        }
        

    }
    public string GetActiveSceneName()
    {
        string myString = "";
        if (GetAllScenes())
        {
            foreach (GameObject g in scenesgame)
            {
                // If several scenes are active, the last one in list order is returned; if none is
                // active, the initial empty string is returned.
                if (g.activeSelf)
                {
                    myString = g.name;
                }

            }
          

        }
        return myString;

    }

}
