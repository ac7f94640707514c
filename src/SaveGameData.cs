/*
 * Writes the current game state as JSON to nodedata.sow in the persistent data path. A
 * GameDataNode snapshot is first taken from GameData. A SceneManager prefab is then spawned to
 * find out which GameScene child is active, and that name is stored as the current location before
 * the file is written. TrySaveGamne does the same but turns any exception into a false result.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class SaveGameData
{

    public static void SaveGame()
    {
        Debug.Log("save game");

        GameDataNode node = new GameDataNode();
        GameDataNode tmp = node.ImportCurrentGameData();

        // The prefab is spawned through InstatiateTrigger. Its GameSceneManager does not need
        // Start to have run, because GetActiveSceneName collects the scenes itself.
        GameObject sM = MainFunction.InstantiateObject("Prefabs", "SceneManager");
        tmp.curentLocation = sM.GetComponent<GameSceneManager>().GetActiveSceneName();

        // A DestroyGameObject component, with its dontSave flag set, is added to remove the
        // temporary scene manager.
        sM.AddComponent<DestroyGameObject>().dontSave = true;


        string json = JsonUtility.ToJson(tmp);
        File.WriteAllText(Application.persistentDataPath + "/nodedata.sow", json);

    }

    public static bool TrySaveGamne()
    {

        try
        {
            Debug.Log("save game");

            GameDataNode node = new GameDataNode();
            GameDataNode tmp = node.ImportCurrentGameData();

            GameObject sM = MainFunction.InstantiateObject("Prefabs", "SceneManager");
            tmp.curentLocation = sM.GetComponent<GameSceneManager>().GetActiveSceneName();

            sM.AddComponent<DestroyGameObject>().dontSave = true;


            string json = JsonUtility.ToJson(tmp);
            File.WriteAllText(Application.persistentDataPath + "/nodedata.sow", json);
            return true;
        }
        catch(System.Exception)
        {
            return false;
        }


    }



}
