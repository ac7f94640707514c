// A stand-in of the Unity engine: the components src/ uses (UI, rendering, sound, video, physics,
// events and TextMesh Pro), with what their scripts set and read. Nothing is drawn or heard: what
// would be is kept, so it can be read.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Canvas : Behaviour { }

    public class Rigidbody2D : Component { }

    public class PolygonCollider2D : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
    }

    public class AudioSource : Behaviour
    {
        float vol = 1;
        double playingUntil = -1;

        public float pitch = 1;

        /// <summary>Every clip played, with the volume scale it was played at.</summary>
        public readonly List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)>();

        public float volume { get { return vol; } set { vol = System.Math.Clamp(value, 0f, 1f); } }

        // A placeholder clip has no length, so it ends as soon as it starts.
        public bool isPlaying { get { return EngineHost.now < playingUntil; } }

        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            played.Add((clip, volumeScale));
            playingUntil = EngineHost.now;
        }

        public void Stop() { playingUntil = -1; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void RemoveListener(UnityAction call) { listeners.Remove(call); }

        public void Invoke()
        {
            foreach (UnityAction a in listeners.ToArray()) a();
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public bool raycastTarget = true;
        public float alphaHitTestMinimumThreshold;
    }

    public class TextGenerator
    {
        internal Text owner;

        public int lineCount { get { return string.IsNullOrEmpty(owner.text) ? 0 : owner.text.Split('\n').Length; } }
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);

        public TextGenerator cachedTextGenerator { get { return new TextGenerator { owner = this }; } }
    }

    /// <summary>A click on the button invokes onClick.</summary>
    public class Button : MonoBehaviour, IPointerClickHandler
    {
        public class ButtonClickedEvent : Events.UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData) { onClick.Invoke(); }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        /// <summary>-1 is the left mouse button, -2 the right.</summary>
        public int pointerId = -1;
    }

    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; private set; }

        public GameObject currentSelectedGameObject { get; private set; }

        void OnEnable() { current = this; }

        public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
    }

    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }

    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }

    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }

    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public double length { get; set; }
    }

    /// <summary>Plays a clip for its length in frame time.</summary>
    public class VideoPlayer : Behaviour
    {
        readonly Dictionary<ushort, float> audioVolumes = new Dictionary<ushort, float>();
        double startedAt = -1;
        int playFrame;

        public VideoClip clip;

        /// <summary>Preparing the clip takes the first whole frame after Play(); it stays prepared after the end.</summary>
        public bool isPrepared { get { return clip != null && startedAt >= 0 && EngineHost.frames > playFrame + 1; } }

        public bool isPlaying { get { return isPrepared && EngineHost.now - startedAt < clip.length; } }

        public void Play() { startedAt = EngineHost.now; playFrame = EngineHost.frames; }

        public void SetDirectAudioVolume(ushort trackIndex, float volume) { audioVolumes[trackIndex] = volume; }

        public float GetDirectAudioVolume(ushort trackIndex) { return audioVolumes.TryGetValue(trackIndex, out float v) ? v : 1; }
    }
}

namespace TMPro
{
    public class TextMeshPro : UnityEngine.MonoBehaviour
    {
        public string text = "";
    }
}
