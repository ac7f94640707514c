/*
 * Plays the clips in the Resources music folder one after another. Start renames the object
 * MusicPlayer so that MainFunction.SetMusicVolume can find it, and picks a random starting index.
 * Each frame, a new track starts whenever mSource is idle and stoped is false.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour {

    public AudioClip[] tracks;
    public int curSong;
    public bool stoped;
    public AudioSource mSource;

    // Use this for initialization
    void Start () {

        gameObject.name = "MusicPlayer";

        tracks = Resources.LoadAll<AudioClip>("music");
        // The random index is advanced once before anything plays, so the first track heard is the
        // one after the random pick.
        curSong = Random.Range(0, tracks.Length);

	
	}
	
	// Update is called once per frame
	void Update () {

        if (!mSource.isPlaying && !stoped)
        {

            PlayNextMusicTrack();

        }

    }

    public void PlayNextMusicTrack()
    {

        curSong += 1;

        // Wraps back to 0 after the last track; with 3 tracks and a start index of 1, the order is
        // 2, 0, 1.
        if (curSong >= tracks.Length)
        {

            curSong = 0;

        }

        // The volume comes from the 0 to 10 music setting at the moment the track starts.
        mSource.PlayOneShot(tracks[curSong], GameData.settings.musicVolume * 0.1f);

    }

}
