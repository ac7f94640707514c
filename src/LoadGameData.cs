/*
 * Restores game state from nodedata.sow in the persistent data path. The file's JSON is parsed
 * into a GameDataNode, which then pushes its values into GameData through ExportToGameData.
 * LoadGameOk does the same and returns true. A missing or unreadable file makes either method
 * throw rather than return false, and SaveGameExist checks for the file first.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class LoadGameData : MonoBehaviour
{

    public static void LoadGame()
    {
        Debug.Log("Load");

        GameDataNode node = new GameDataNode();

        string json = File.ReadAllText(Application.persistentDataPath + "/nodedata.sow");
        GameDataNode tmp;
        tmp = JsonUtility.FromJson<GameDataNode>(json);


        // The parsed node is passed to its own export method, so the parsed data is what gets
        // copied into GameData.
        tmp.ExportToGameData(tmp);

        

    }

    public static bool LoadGameOk()
    {
        Debug.Log("Load");

        GameDataNode node = new GameDataNode();

        string json = File.ReadAllText(Application.persistentDataPath + "/nodedata.sow");
        GameDataNode tmp;
        tmp = JsonUtility.FromJson<GameDataNode>(json);
        tmp.ExportToGameData(tmp);

        return true;
    }

    public static bool SaveGameExist()
    {
        if (File.Exists(Application.persistentDataPath + "/nodedata.sow"))
        {
            return true;
        }    

        return false;
    }

}
