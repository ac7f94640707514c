/*
 * Holds status data for one scene object. Awake copies the GameObject's own name into sceneName.
 * SetScene deactivates each object in objectsToDisable and then activates each one in
 * objectsToActive.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


[System.Serializable]
public class GameSceneStatus : MonoBehaviour
{

    public string sceneName;
    public List<string> sceneEvents;
    public List<string> objectsToClear;
    public List<GameObject> objectsToDisable;
    public List<GameObject> objectsToActive;
    public bool setActive;
    public bool setDisabel;
    // Use this for initialization
    void Awake()
    {
        sceneName = gameObject.name;
    }
    void Start()
    {

    }

    public void SetScene()
    {

        // Disabling runs first, so an object listed in both lists ends up active.
        foreach (GameObject g in objectsToDisable)
        {
            g.SetActive(false);
        }

        foreach (GameObject g in objectsToActive)
        {
            g.SetActive(true);
        }

    }



}//end
