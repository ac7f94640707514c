/*
 * Shows a message that fades out and then removes itself. counT rises by 0.45 per second and alpha
 * is 1 - counT, so after about 2.2 seconds it reaches 1 and the window is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoWindow : MonoBehaviour
{
    public Text infoTxt;
    public float counT;
    public GameObject winObjects;


    void Start()
    {
        
    }

   

    public void Display(string sTxt)
    {
        infoTxt.text = sTxt;


    }

    void Update()
    {

        counT += 0.45f * Time.deltaTime;
        SetColors();

        if(counT >= 1)
        {

          
            Destroy(this.gameObject);
        }
    }

    public void SetColors()
    {
        infoTxt.color = new Color(1, 1, 1, 1-counT);
        winObjects.GetComponent<Image>().color = new Color(1, 1, 1, 1-counT);
    }
}
