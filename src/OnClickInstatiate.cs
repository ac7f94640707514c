/*
 * Spawns a copy of instatiateObj on click. With oneUse set, the spawn is recorded as a game event
 * named after the prefab, so it happens only once per saved game state.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnClickInstatiate : MonoBehaviour, IPointerClickHandler

{
    public GameObject instatiateObj;
    public bool oneUse;

    void Start()
    {
        // An object at a local y of exactly 0 is shifted one unit along negative z.
        if (transform.localPosition.y == 0)
        {
            transform.localPosition = transform.localPosition + new Vector3(0f, 0f, -1f);
        }
    }


    //Detect if a click occurs
    public void OnPointerClick(PointerEventData eventData)
    {

        if (oneUse)
        {

            // For example, a prefab named Box gives the event instatiateobjectBox.
            string eN = "instatiateobject" + instatiateObj.name;

            if (!MainFunction.CheckGameEvent(eN))
            {
                Instantiate(instatiateObj);
                MainFunction.AddGameEvent(eN);
            }

        }
        else
        {
            Instantiate(instatiateObj);
        }
    }


}
