/*
 * Clickable arrow that moves the player between locations. On click it shows the child of
 * GameScene named sceneToActive and hides the others. It then resets the cursor, drops the item
 * cursor, stores the new location in the save data, plays the walk sound and clears extra
 * canvases.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

public class DirectArrow : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    public string sceneToActive;
    public List<GameObject> allScenes;


    // Start is called before the first frame update
    void Start()
    {
        // Children are appended to whatever allScenes already holds from the inspector.
        GameObject sgo = GameObject.Find("GameScene");
        for (int i = 0; i < sgo.transform.childCount; i++)
        {

            allScenes.Add(sgo.transform.GetChild(i).gameObject);


        }
       



    }

    public void OnPointerClick(PointerEventData eventData)
    {
        foreach (GameObject g in allScenes)
        {
            g.SetActive(false);

            // Every child is hidden first; any child whose name matches is turned back on.
            if (g.name == sceneToActive)
            {
                g.SetActive(true);
                Debug.Log("ActiveScene:" + g.name);
            }
                      

        }

      

        MainFunction.cursor.ResetCursor();

        MainFunction.DestroyItemCursor();

        GameData.node.curentLocation = sceneToActive;
        PlaySound.PlayName("walk", 2f);


        // Every canvas other than main_canvas and solidcanvas is destroyed, so only those two
        // remain after the move.
        Canvas[] canvases = FindObjectsOfType<Canvas>();

        foreach (Canvas c in canvases)
        {
            if (c.name != "main_canvas" && c.name != "solidcanvas")
            {
                Destroy(c.gameObject);
            }
        }
    }

    /// <summary>
    /// Hover shows the cur4 cursor; leaving restores the default one.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        MainFunction.cursor.ChangeGfx("cur4");

        
    }

    public void OnPointerExit(PointerEventData eventData)
    {
      
        MainFunction.cursor.ResetCursor();
    }

    
 
}
