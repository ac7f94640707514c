using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// Plays one named clip and then destroys itself. Music is muted for its whole lifetime.
/// </summary>
public class VidPlayerScr : MonoBehaviour {

    public VideoClip[] anims;
    public VideoClip tmpClip;
    public VideoPlayer playerV;
    public bool startPlay;
    public double curT;
    public double lengT;

    void Start()
    {
        MainFunction.SetMusicVolume(0f);
    }

    public void PlayClip(string clipName)
    {
        foreach(var x in anims)
        {
            Debug.Log(x.name);
            // The last clip with a matching name wins. With no match, the previous tmpClip is
            // used.
            if(x.name== clipName)
            {
                tmpClip = x;
            }
        }
        playerV.clip = tmpClip;
        playerV.Play();
        // The volumes are on a 0–10 scale, so sfx 5 with master 10 gives 0.5 × 1.0 = 0.5.
        playerV.SetDirectAudioVolume(0,(GameData.settings.sfxVolume*0.1f)* (GameData.settings.masterVolume * 0.1f));
        startPlay = true;
    }

    void Update()
    {
        // startPlay keeps the object until PlayClip has run, and isPrepared keeps it while the clip
        // still prepares and isPlaying is false.
        if (!playerV.isPlaying && playerV.isPrepared && startPlay)
        {
            Destroy(gameObject);
        }
    }

    void OnDestroy()
    {
        MainFunction.SetMusicVolume(1f);
    }
}
