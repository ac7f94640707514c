/*
 * Hooks ensB so that a click loads the main_menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndDemoScr : MonoBehaviour
{
    public Button ensB;
    void Start()
    {
        ensB.onClick.AddListener(ToMenu);

    }

    public void ToMenu()
    {
        SceneManager.LoadScene("main_menu");
    }
}
