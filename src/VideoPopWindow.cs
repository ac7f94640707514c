/*
 * Confirm window shown after new video settings are applied. It counts down from 15 and rolls back
 * through VideoOptionsScr when the time runs out or no is clicked. On yes it saves the new
 * settings.
 */
using UnityEngine;
using UnityEngine.UI;

public class VideoPopWindow : MonoBehaviour
{
    public Text yesB, noB, mainTxt;
    public Button yesFun, noFun;

    public VideoOptionsScr videoSCR;

    public string mT;
    public int clock;
    public float timer;



    void Start()
    {
        // This runs before the object takes the pop_vid name, so it finds only an earlier window
        // and keeps one on screen.
        if (GameObject.Find("pop_vid"))
        {
            Destroy(GameObject.Find("pop_vid"));
        }
        this.gameObject.name = "pop_vid";
        videoSCR = FindObjectOfType<VideoOptionsScr>();
        clock = 15;
        mT = SetTxt.GetTextFromLine("video_options", 6);
        yesB.text = SetTxt.GetTextFromLine("video_options", 7);
        noB.text = SetTxt.GetTextFromLine("video_options", 8);

        noFun.onClick.AddListener(ResetVideoParametrs);
        yesFun.onClick.AddListener(AcceptSettings);
        
        mainTxt.text = mT + "\n\n" + clock;
    }

    void Update()
    {

        timer += 1f * Time.deltaTime;
        // Each tick resets timer to 0 instead of subtracting 1, so the overshoot of that frame is
        // dropped.
        if (timer > 1)
        {
            ClockSubTime();
        }



    }

    void ClockSubTime()
    {
        timer = 0f;
        clock -= 1;

        mainTxt.text = mT + "\n\n" + clock;
        // Fifteen ticks bring clock from 15 to 0, about 15 seconds, and then the old settings come
        // back.
        if (clock == 0)
        {
            ResetVideoParametrs();

        }


    }

    void ResetVideoParametrs()
    {

        videoSCR.RestoreOldSettings();

        ResetButtonFocus();
        Destroy(this.gameObject);
    }

    void AcceptSettings()
    {
        videoSCR.ExportCurrentVideoSettings();
        
        ResetButtonFocus();
        Destroy(this.gameObject);
    }
    public void ResetButtonFocus()
    {
        // Clears the event system's selected object so no button keeps focus after the window
        // closes.
        UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(null);
    }
}
