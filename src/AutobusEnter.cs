/*
 * Switches scenes: Run shows the next scene object and hides the current scene and the canvas.
 */
using UnityEngine;

public class AutobusEnter : MonoBehaviour {
    public GameObject curScene;
    public GameObject nextScene;
    public GameObject pCanvas;

	// Use this for initialization
	void Start () {
	
	}

    public void Run()
    {
        nextScene.SetActive(true);
        pCanvas.SetActive(false);
        curScene.SetActive(false);
    }
}
