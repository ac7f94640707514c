/*
 * Click target that accepts held items. When the item in hand matches an entry of reciveItemName,
 * that item leaves the hand, and it leaves the inventory too unless dontDestroyItem is set. The
 * same index then picks the event to record, the object and message to send, and the prefab to
 * spawn. eventName, subReciver, msgText and instatiateObject are indexed by i, so they need as
 * many entries as reciveItemName wherever they are read.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ItemReciverScene : MonoBehaviour, IPointerClickHandler
{
    public string[] reciveItemName;
    public GameObject[] subReciver;
    public string[] eventName;
    public string[] msgText;
    public bool instatiate;
    public bool dontDestroyItem;
    public GameObject[] instatiateObject;
    public AudioClip audioClip;
    public bool aPlay;
    public bool destroyObject;
    public GameObject toDestroy;
     
    // Use this for initialization
    void Start()
    {

    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (GameData.itemInHand != null)
        {
            string held = GameData.itemInHand.itemtName;
            // The loop does not stop at a match and compares against the saved name, so a name
            // listed twice fires both entries.
            for (int i = 0; i < reciveItemName.Length; i++)
            {
                if (reciveItemName[i] == held)
                {
                    if (!dontDestroyItem)
                    {
                        MainFunction.RemoveGameItem(held);
                    }
                    // The held name was kept before the loop, since the hand is cleared here.
                    GameData.itemInHand = null;
                    MainFunction.cursor.ResetCursor();

                    MainFunction.cursor.ClearItemCursor();

                    if (eventName[i] != null)
                    {
                        MainFunction.AddGameEvent(eventName[i]);
                    }
                    if (subReciver[i] != null)
                    {
                        subReciver[i].SendMessage(msgText[i]);
                    }
                    // Because of aPlay, the clip plays on the first accepted item only and never
                    // on later matches.
                    if (audioClip != null)
                    {
                        if (!aPlay)
                        {
                            PlaySound.PlayClip(audioClip, 0.5f);
                            aPlay = true;
                        }
                    }
                    if (gameObject.GetComponent<TipObject>())
                    {
                        gameObject.GetComponent<TipObject>().DestroyCurWindow();
                    }
                    if (instatiate)
                    {
                        if (instatiateObject[i]!=null)
                        Instantiate(instatiateObject[i]);
                    }
                    if (destroyObject)
                    {
                        Destroy(toDestroy);
                    }
                }
            }
        }
    }
}
