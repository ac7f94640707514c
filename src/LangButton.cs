/*
 * Language choice button. A click stores its language in GameData and the settings, refreshes the
 * selector's text and keeps its flag shrunk as the selected one. Hovering shrinks the flag too.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class LangButton : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    public string language;
    public LangSelector langSelector;
    public GameObject flag;
    public bool pressed;
    void Start()
    {
        // flag is the first child of this object.
        flag = transform.GetChild(0).gameObject;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        GameData.language = language;
        GameData.settings.language = GameData.language;
        Debug.Log("gamedata lang:" + GameData.language);
        langSelector.SetLanguage();

        // This clears pressed on every button, this one included, so pressed must be set after the
        // call.
        langSelector.ResetAllButtonSize();
        pressed = true;
        SmallSize();
       



        PlaySound.PlayName("machine", 1f);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        SmallSize();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // A pressed button keeps its 0.8 scale after the pointer leaves.
        if (!pressed)
        {
            ResetSize();
        }

    }

    public void SmallSize()
    {
        
        flag.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
    }
    public void ResetSize()
    {
        
        flag.transform.localScale = new Vector3(1, 1, 1);

    }


}
