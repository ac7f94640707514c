using UnityEngine;

/// <summary>
/// Alpha oscillates between 0 and 1 around 0.5. The original alpha is ignored, and speed is in
/// radians per second.
/// </summary>
public class SinAlphaGfx : MonoBehaviour
{

    public SpriteRenderer sR;
    public float sRA;
    public float speed;
    public Color sC;

    // Use this for initialization
    void Start()
    {
        sR = GetComponent<SpriteRenderer>();
        sC = sR.color;
    }

    // Update is called once per frame
    void Update()
    {
        sRA = SinA();
        sR.color = new Color(sC.r, sC.g, sC.b, sRA);
    }



    public float SinA()
    {
        return 0.5f * Mathf.Sin(Time.time * speed) + 0.5f;
    }

}
