/*
 * Plays one-shot sound effects through the AudioSource on the object named SFX, loading clips from
 * Resources/sound by name. Each method multiplies the requested volume by both sfxVolume and
 * masterVolume, each on a 0 to 10 scale.
 */
using UnityEngine;

public static class PlaySound
{

    public static int openSnd = 0;

    public static void PlayName(string soundName, float volume)
    {

        AudioClip tmpAC = Resources.Load<AudioClip>("sound/" + soundName);
        AudioSource tmpAS = GameObject.Find("SFX").GetComponent<AudioSource>();
        // Example: volume 1 with sfx 6 and master 10 plays at 1 × 0.6 × 1 = 0.6.
        tmpAS.PlayOneShot(tmpAC, volume * GameData.settings.sfxVolume * 0.1f * GameData.settings.masterVolume * 0.1f);

    }


    public static void PlayBagSound(float volume = 1f)
    {

        // The integer overload of Random.Range excludes the upper bound, so this picks barter_00
        // or barter_01.
        int x = Random.Range(0, 2);
        AudioClip tmpAC = Resources.Load<AudioClip>("sound/barter_0"+x);
        AudioSource tmpAS = GameObject.Find("SFX").GetComponent<AudioSource>();
        tmpAS.PlayOneShot(tmpAC, volume * GameData.settings.sfxVolume * 0.1f * GameData.settings.masterVolume * 0.1f);

    }

    public static void PlayOpenSound(float volume)
    {
        // openSnd cycles through 0, 1 and 2, so successive calls play szafka0, szafka1 and szafka2
        // and then start over. The reset runs before loading, so the counter can hold 3 between
        // calls.
        if(openSnd > 2)
        {
            openSnd = 0;
        }
        AudioClip tmpAC = Resources.Load<AudioClip>("sound/szafka" + openSnd);
        AudioSource tmpAS = GameObject.Find("SFX").GetComponent<AudioSource>();
        tmpAS.PlayOneShot(tmpAC, volume * GameData.settings.sfxVolume * 0.1f * GameData.settings.masterVolume * 0.1f);

        openSnd++;
    }

    public static void PlayClip(AudioClip clip, float volume)
    {

        AudioClip tmpAC = clip;
        AudioSource tmpAS = GameObject.Find("SFX").GetComponent<AudioSource>();
        tmpAS.PlayOneShot(tmpAC, volume * GameData.settings.sfxVolume * 0.1f * GameData.settings.masterVolume * 0.1f);

    }


}
