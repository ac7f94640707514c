using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the dirty water out over tC seconds, then records the event and disables the cesspit
/// collider.
/// </summary>
public class DirtWaterGone : MonoBehaviour
{
    public SpriteRenderer gfx;

    public float tC;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        tC -= 1.0f * Time.deltaTime;

        gfx.color = new Color(1, 1, 1, tC);

        if (tC <= 0.0f)
        {
            MainFunction.AddGameEvent("dirtiwater_event");

            GameObject.Find("szambo").GetComponent<PolygonCollider2D>().enabled = false;

            Destroy(this.gameObject);
        }
    }
}
