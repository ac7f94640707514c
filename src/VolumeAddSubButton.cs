/*
 * Volume step button. Each click plays a sound, moves the chosen master, sfx and music volumes by
 * one within 0 to 10, and refreshes the menu labels. It then applies the master and music levels.
 * Several flags may be set at once, and each chosen volume moves.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeAddSubButton : MonoBehaviour
{
    public bool Add;
    public bool master, sfx, music;
    public GameObject controllObject;
    void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(VolumeButtonFunction);
    }


    public void VolumeButtonFunction()
    {
        PlaySound.PlayName("nuts", 1f);
        int value;
        if (Add)
            value = 1;
        else
            value = -1;

        Debug.Log("value:" + value);

        if(master)
        {
            GameData.settings.masterVolume += value;


            // Clamp after the step: 10 plus 1 stays 10, and 0 minus 1 stays 0.
            if(GameData.settings.masterVolume > 10)
            {
                GameData.settings.masterVolume = 10;
            }
            else if (GameData.settings.masterVolume < 0)
            {
                GameData.settings.masterVolume = 0;
            }
          
        }

        if (sfx)
        {
            GameData.settings.sfxVolume += value;

            if (GameData.settings.sfxVolume > 10)
            {
                GameData.settings.sfxVolume = 10;
            }
            else if (GameData.settings.sfxVolume < 0)
            {
                GameData.settings.sfxVolume = 0;
            }
        }

        if (music)
        {
            GameData.settings.musicVolume += value;

            if (GameData.settings.musicVolume > 10)
            {
                GameData.settings.musicVolume = 10;
            }
            else if (GameData.settings.musicVolume < 0)
            {
                GameData.settings.musicVolume = 0;
            }

           
        }

        // SendMessage calls refreshTxt on each component of controllObject that has it, such as
        // OptionsMenuScr, so the labels show the new values.
        controllObject.SendMessage("refreshTxt");

        // The 0 to 10 scale maps to 0 to 1: a master value of 7 gives a listener volume of 0.7.
        AudioListener.volume = GameData.settings.masterVolume * 0.1f;

        SetMusicVol();

    }

    public void SetMusicVol()
    {
        Debug.Log("music!vol");

        // Only a MusicPlayer object present in the scene gets the new level; the sfx volume is not
        // applied here.
        if (GameObject.Find("MusicPlayer"))
        {
            GameObject.Find("MusicPlayer").GetComponent<AudioSource>().volume = GameData.settings.musicVolume * 0.1f;
        }
        
    }


}
