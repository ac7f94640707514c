/*
 * Survives scene loads and, once the main_game scene is active and a current location is saved,
 * spawns the SceneManager prefab to show that location and then removes itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeSceneReciver : MonoBehaviour
{
    public bool isMainGame;
    public bool stop;



    void Start()
    {
        // Kept alive across loads so it can wait for the main_game scene.
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {
        // Polled every frame; setting stop holds the hand-off back.
        if(SceneManager.GetActiveScene().name == "main_game" && stop == false && GameData.node.curentLocation != null)
        {
            Debug.Log("not null");
            MainFunction.InstantiateObject("Prefabs", "SceneManager").GetComponent<GameSceneManager>().SetActiveScene(GameData.node.curentLocation);
            Destroy(this.gameObject);
            
        }
    }
}
