/*
 * Runs a door-opening effect. OpenDoor disables the collider and starts changing the scale by
 * scaleVector each frame. When the x scale drops below 0.2, it deactivates monkSounds2, plays
 * anim_drzwi in a loaded VidPlayer and adds DestroyGameObject.
 */
using UnityEngine;

public class DrzwiOpen : MonoBehaviour
{
    public bool bRun;

    public Vector3 scaleVector;


    private void OnEnable()
    {
        // The name enters the destroy list once opening starts, so enabling the door again after
        // that removes it at once.
        if(MainFunction.CheckDestroyList(this.gameObject.name))
        {
            Destroy(this.gameObject);
        }

        
    }

    public void OpenDoor()
    {
        GetComponent<PolygonCollider2D>().enabled = false;
        bRun = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (bRun == true)
        {
            MainFunction.AddToDestroyList(gameObject.name);

            transform.localScale += scaleVector * Time.deltaTime;

            // For the scale to fall below 0.2, scaleVector needs a negative x component.
            if (transform.localScale.x < 0.2f)
            {
                //distrauct last
                GameObject ss = GameObject.Find("monkSounds2");
                ss.SetActive(false);


                GameObject VP = Resources.Load<GameObject>("Prefabs/VidPlayer");
                VP = Instantiate(VP);

                VP.GetComponent<VidPlayerScr>().PlayClip("anim_drzwi");

                bRun = false;

                this.gameObject.AddComponent<DestroyGameObject>();

            }
        }
    }
}
