/*
 * On each enable, sets the AudioSource volume to a tenth of GameData.settings.sfxVolume, so a
 * setting of 10 gives 1.0.
 */
using UnityEngine;

public class MonkSounds : MonoBehaviour
{
    public AudioSource aS;

    public int curClip;

    private void OnEnable()
    {
        aS = GetComponent<AudioSource>();
        Debug.Log("volume as" + aS.volume);
        Debug.Log("volume gs" + GameData.settings.sfxVolume);

        aS.volume = GameData.settings.sfxVolume * 0.1f;

        Debug.Log("volume as" + aS.volume);
    }
}
