/*
 * Fades a black image in, tells a receiver object through SendMessage that the screen is fully
 * dark, then fades back out and destroys itself. startStop drives the phases: 1 fades in, 2 fades
 * out, and any other value does nothing. Callers set the receiver first and then set startStop to
 * 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlackOut : MonoBehaviour
{
    public float value;

    public Image blackCurtine;

    public int startStop;

    public GameObject reciver;

    public string reciverName;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SetReciver(string name)
    {
        reciver = GameObject.Find(name);
    }

    // Update is called once per frame
    void Update()
    {
        //fade in
        if (startStop == 1)
        {
            // Fading in at 2 per second takes about half a second from alpha 0. Fading out at 1
            // per second takes about one second.
            value += 2.0f * Time.deltaTime;
            blackCurtine.color = new Color(0, 0, 0, value);

            if (value >= 1)
            {
                startStop = 2;
                reciver.SendMessage("BlackOutEnd");
            }

        }

        //fade out
        if (startStop == 2)
        {
            value -= 1.0f * Time.deltaTime;
            blackCurtine.color = new Color(0, 0, 0, value);

            if (value <= 0)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
