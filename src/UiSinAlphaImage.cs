using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Same sine alpha pulse as SinAlphaGfx, applied to a UI Image instead of a sprite.
/// </summary>
public class UiSinAlphaImage : MonoBehaviour
{

    public Image sI;
    public float sRA;
    public float speed;
    public Color sC;

    // Use this for initialization
    void Start()
    {
        sI = GetComponent<Image>();
        sC = sI.color;
    }

    // Update is called once per frame
    void Update()
    {
        sRA = SinA();
        sI.color = new Color(sC.r, sC.g, sC.b, sRA);
    }



    public float SinA()
    {
        return 0.5f * Mathf.Sin(Time.time * speed) + 0.5f;
    }

}
