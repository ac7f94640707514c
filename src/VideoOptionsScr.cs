/*
 * Video settings screen that lists the display's resolutions and lets the player step through them
 * and toggle full screen. It applies the choice and opens a confirm window. From there it can roll
 * back to a snapshot, or save the applied screen into the settings. resCount indexes both resA and
 * resDisplay, and oldSetts holds the screen state to restore.
 */
using UnityEngine;
using UnityEngine.UI;

public class VideoOptionsScr : MonoBehaviour
{
    public GameObject back, apply, popWindow;

    public Text[] staticTxt;
    public Text resText;
    public Text fulscreenTxt;
    [Header("Title Options")]
    public Text[] titleO;
    public Text[] title2;

    public Resolution[] resA;
    public StartVideoSettings previusSetting;
    public string[] resDisplay;
    public Resolution prevSett;
    public bool fulscreen;
    public int resCount;
    public UnityEngine.EventSystems.EventSystem thisEventSys;
    public OldSettings oldSetts;
    public GameObject previusCanvas;

    void OnEnable()
    {
        previusSetting = new StartVideoSettings();
        previusSetting.GetVideoParametrs();
        // Starts from the real screen mode; toggling later changes only this flag until apply.
        fulscreen = CheckFullScreenMode();
        SetScreenModeTxt();
        SetStaticTxt();
        // GetResOptions fills resA before GetCurrentScreenPar searches it, so these calls must
        // stay in this order.
        GetResOptions();
        // A step of 0 only clamps resCount and shows its label.
        SetResTxt(0);
        GetCurrentScreenPar();
        // Listeners are added on every enable, so the one from an earlier opening is removed first.
        apply.GetComponent<Button>().onClick.RemoveListener(ApllyVideoSettings);
        apply.GetComponent<Button>().onClick.AddListener(ApllyVideoSettings);
        // Button labels come from video_options entries 2 and 3.
        apply.transform.GetChild(0).gameObject.GetComponent<Text>().text = SetTxt.GetTextFromLine("video_options",2);

        back.GetComponent<Button>().onClick.RemoveListener(BackFunction);
        back.GetComponent<Button>().onClick.AddListener(BackFunction);
        back.transform.GetChild(0).gameObject.GetComponent<Text>().text = SetTxt.GetTextFromLine("video_options", 3);




    }

    public void BackFunction()
    {
        previusCanvas.SetActive(true);
        this.gameObject.SetActive(false);


    }
   
    /// <summary>
    /// Snapshot of width, height, full screen mode and the list index of that size, so a rollback
    /// can show the old entry.
    /// </summary>
    public void GetCurrentScreenPar()
    {
        oldSetts = new OldSettings();
        oldSetts.prevScreenSize = new int[] { Screen.width, Screen.height };
        oldSetts.previusScreenMode = Screen.fullScreen;
        // FindIndex returns the first entry of that size, or -1 if the list has none.
        oldSetts.oldCount = System.Array.FindIndex(resA, r => r.width == Screen.width && r.height == Screen.height);


    }

    public void CreatePopWindow()
    {
        // The snapshot is retaken here, after SetResolution, which takes effect only when the frame
        // ends, so it still holds the screen from before the change.
        GetCurrentScreenPar();
        Instantiate(popWindow);

        GameObject.Find("info_no");


    }

    public void ApllyVideoSettings()
    {

        Resolution r = new Resolution();
        r = resA[resCount];
        // The browsed entry and the fulscreen flag reach the screen only here, together with the
        // entry's refresh rate.
        Screen.SetResolution(r.width, r.height, fulscreen, r.refreshRate);

        CreatePopWindow();

    }

    public void ChangeFullScreenMode()
    {
       
            fulscreen = !fulscreen;

        SetScreenModeTxt();
        
    }
    public void SetScreenModeTxt()
    {
        if (fulscreen)
        {
            fulscreenTxt.text = SetTxt.GetTextFromLine("video_options", 4);
        }
        else
        {
            fulscreenTxt.text = SetTxt.GetTextFromLine("video_options", 5);

        }
        Debug.Log("tryb:" + fulscreen.ToString());
    }

    public void RestoreOldSettings()
    {
        // Restores the snapshot size and mode, then points resCount at its list entry; an oldCount
        // of -1 is clamped to 0 by SetResTxt(0).
        Screen.SetResolution(oldSetts.prevScreenSize[0], oldSetts.prevScreenSize[1], oldSetts.previusScreenMode);
        resCount = oldSetts.oldCount;
       

        SetResTxt(0);



        fulscreen = oldSetts.previusScreenMode;
        SetScreenModeTxt();


    }


    /// <summary>
    /// Returns Screen.fullScreen.
    /// </summary>
    public bool CheckFullScreenMode()
    {
        bool f;
        if (Screen.fullScreen)
        {
            f = true;
        }
        else
        {
            f = false;
        }

        return f;
    }
    public void GetResOptions()
    {
        resA = Screen.resolutions;
        resDisplay = new string[resA.Length];

        for (int i = 0; i < resA.Length; i++)
        {


            Debug.Log(resA[i]);
            // Labels read like "1920 x 1080  60 Hz", with two spaces before the rate.
            resDisplay[i] = ((resA[i].width + " x " + resA[i].height + "  " + resA[i].refreshRate + " Hz").ToString());
        }


        // When several entries share the screen size, as with different refresh rates, the last
        // one found is kept.
        for (int i = 0; i < resA.Length; i++)
        {
            if (resA[i].height == Screen.height && resA[i].width == Screen.width)
            {
                resCount = i;
                SetResTxt(0);
            }
        }




    }

    public void SetResTxt(int i)
    {
        // The sum is clamped to the list: with five entries, resCount 4 plus 1 gives 5 and is cut
        // back to 4, and 0 minus 1 stays 0.
        resCount += i;

        if (resCount < 0)
        {
            resCount = 0;
        }
        if (resCount > resDisplay.Length - 1)
        {
            resCount = resDisplay.Length - 1;
        }

        resText.text = resDisplay[resCount];

    }

    public void SetStaticTxt()
    {
        // staticTxt[i] gets video_options entry i, starting at 0.
        for (int i = 0; i < staticTxt.Length; i++)
        {
            staticTxt[i].text = SetTxt.GetTextFromLine("video_options", i);
        }
    }
    /// <summary>
    /// Capture of the current screen size and mode; sRes gets only width and height, and its
    /// refresh rate keeps the default.
    /// </summary>
    [System.Serializable]
    public class StartVideoSettings
    {
        public Resolution sRes;
        public bool fullScreenM;
        public int[] resXY;
        public void GetVideoParametrs()
        {
            resXY = new int[] { Screen.width, Screen.height };
            sRes.width = Screen.width;
            sRes.height = Screen.height;
            fullScreenM = Screen.fullScreen;

            
        }
    }
    /// <summary>
    /// Snapshot read by RestoreOldSettings; prevScreenSize holds width, then height.
    /// </summary>
    [System.Serializable]
    public class OldSettings
    {
        public bool previusScreenMode;
        public int[] prevScreenSize;
        public int oldCount;

    }

    /// <summary>
    /// Reads the screen as it is when called and saves its size and mode into the settings.
    /// </summary>
    public void ExportCurrentVideoSettings ()
    {
        StartVideoSettings s = new StartVideoSettings();
        s.GetVideoParametrs();

        GameData.settings.resolution = s.sRes;
        GameData.settings.fullScreen = s.fullScreenM;



        GameData.settings.SaveSettings(GameData.settings);

    }

}
