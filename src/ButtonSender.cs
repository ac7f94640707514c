/*
 * On click, calls the method named msgName on reciverO through Unity's SendMessage and passes
 * msgText as its argument, for example to SejfReciver.ReciveText.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonSender : MonoBehaviour, IPointerClickHandler
{
    public GameObject reciverO;

    public string msgText;
    public string msgName;

    public void OnPointerClick(PointerEventData eventData)
    {
        SendButtonText();
    }

    // Start is called before the first frame update
    void Start()
    {
        
        
    }

    public void SendButtonText()
    {
        reciverO.SendMessage(msgName, msgText);
    }
}
