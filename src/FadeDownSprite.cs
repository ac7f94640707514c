/*
 * Fades this object's sprite out and then schedules its removal. Start caches the renderer's
 * colour and starting alpha. Each frame, Update lowers the alpha and writes it back with the
 * original RGB. When the alpha reaches zero, Update plays endSnd if it is set and adds a
 * DestroyGameObject component. Once the alpha is at or below zero, Update does nothing more.
 */
using System.Collections.Generic;
using UnityEngine;

public class FadeDownSprite : MonoBehaviour
{

    public SpriteRenderer thisRendener;
    public Color tColor;
    public float alphaColor;
    public string endSnd;
    public List<SpriteRenderer> childsRendeners;
    public List<GameObject> tmpO;
    // Use this for initialization
    void Start()
    {
        thisRendener = GetComponent<SpriteRenderer>();
        tColor = thisRendener.color;
        alphaColor = tColor.a;

        // Collects every descendant into tmpO; the fade itself changes only this object's
        // renderer.
        tmpO = MainFunction.GetAllChilds(gameObject);

    }

    // Update is called once per frame
    void Update()
    {

        if (alphaColor > 0)
        {

            // The alpha drops by 0.5 per second, so a sprite that starts at alpha 1 is invisible
            // after 2 seconds.
            alphaColor += -0.5f * Time.deltaTime;

            if (alphaColor <= 0)
            {
                if (endSnd != null)
                {
                    PlaySound.PlayName(endSnd, 1f);
                }
                gameObject.AddComponent<DestroyGameObject>();
            }

            thisRendener.color = new Color(tColor.r, tColor.g, tColor.b, alphaColor);
        }
    }

}
