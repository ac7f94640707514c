/*
 * Button for VideoOptionsScr that either steps through the resolution list or toggles full screen,
 * as its flags choose. It sets value to 1 for Add or -1 for Sub.
 */
using UnityEngine;
using UnityEngine.UI;

public class VideoOptionsAddSubButtton : MonoBehaviour
{
    public VideoOptionsScr videoScr;
    public bool changeRes, changeWindow;
    public bool Add, Sub;
    public int value;

    void Start()
    {
        if (Add)
            value = 1;
        // Sub is checked last, so with both flags set value is -1; with neither, the inspector
        // value stays.
        if (Sub)
            value = -1;

        if(changeRes)
            GetComponent<Button>().onClick.AddListener(ChangeResFunction);

        if (changeWindow)
            GetComponent<Button>().onClick.AddListener(ChangeFullscreenMode);

    }

    public void ChangeResFunction()
    {
        videoScr.SetResTxt(value);
    }
    public void ChangeFullscreenMode()
    {
        videoScr.ChangeFullScreenMode();
    }


}
