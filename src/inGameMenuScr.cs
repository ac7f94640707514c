/*
 * In-game pause menu that keeps a single copy named ingamemenu. Its buttons resume by closing it,
 * save and show the result, quit to the main menu, or save and then quit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class inGameMenuScr : MonoBehaviour
{
    public Button resume, save, quit;
    public Button saveAndQuit;
    public GameObject infoWindow;
    void Start()
    {
        // A copy started while one named ingamemenu exists removes itself, keeping one menu.
        if (GameObject.Find("ingamemenu"))
        {
            Destroy(this.gameObject);
        }

        this.gameObject.name = "ingamemenu";
        resume.onClick.AddListener(ResumeGame);
        save.onClick.AddListener(SaveGame);
        quit.onClick.AddListener(quitToMenu);

        saveAndQuit.onClick.AddListener(SaveThenQuit);
        

    }

    public void ResumeGame()
    {
        Destroy(this.gameObject);
    }

    public void SaveGame()
    {
        string info = "!!!";

        // Text entry 4 reports success and entry 5 failure; the new window gets it through
        // SendMessage to a Display method such as InfoWindow's.
        if (SaveGameData.TrySaveGamne())
            info = SetTxt.GetTextFromLine("ingamemenu", 4);
        else
            info = SetTxt.GetTextFromLine("ingamemenu", 5);

        

        
            GameObject g = Instantiate(infoWindow);
            g.SendMessage("Display", info);

            Destroy(this.gameObject);
        


        
    }

    public void quitToMenu()
    {
        SceneManager.LoadScene("main_menu");
    }

    public void SaveThenQuit()
    {
        string info = "!!!";

        // The message window is created before saving so it exists in either branch.
        GameObject g = Instantiate(infoWindow);

        if (SaveGameData.TrySaveGamne())
        {
            info = SetTxt.GetTextFromLine("ingamemenu", 7);
            g.SendMessage("Display", info);



            // Only a successful save leaves for the main menu, after showing entry 7; on failure
            // entry 5 is shown and the menu still closes.
            quitToMenu();
        }
        else
        {
            info = SetTxt.GetTextFromLine("ingamemenu", 5);
            g.SendMessage("Display", info);

        }
    
        Destroy(this.gameObject);
    }
}
