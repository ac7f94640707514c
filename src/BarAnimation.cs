/*
 * Loops a sprite animation on an image, advancing one frame whenever the elapsed time passes
 * speed. On start, while watch_movie is not yet recorded, it records that event and puts a scheme
 * item into the inventory.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarAnimation : MonoBehaviour {
    public Image animPic;
    public Sprite[] frames;
    public float fS;
    public float speed;
    public int frame;
    public Sprite itemS;
    // Use this for initialization
    void Start () {
        // Checking the event first means the item is granted only while watch_movie is still
        // unrecorded.
        if (!MainFunction.CheckGameEvent("watch_movie"))
        {
            MainFunction.AddGameEvent("watch_movie");
            AddItem();
        }
    }


    // Update is called once per frame
    void Update () {
        fS += 1* Time.deltaTime;
        if (fS>speed)
        {
            ChangeFrame();
        }
    }

    public  void ChangeFrame()
    {
        fS = 0;
        frame++;
        // After the last index the frame wraps to 0, so with 4 frames the order is 1, 2, 3, 0, 1.
        if (frame == frames.Length)
        {
            frame = 0;
        }
        animPic.GetComponent<Image>().sprite = frames[frame];
    }

    public void AddItem()
    {
        GameItem newItem = new GameItem();
        newItem.itemtName = "scheme_do_okregow";
        newItem.itemSpriteS = "scheme_do_okregow";
        newItem.itemSpriteS = "scheme_do_okregow";
        newItem.bigSpriteS = "scheme_do_okregow";
        newItem.bigSpriteS = "scheme_do_okregow";
        MainFunction.AddGameItemToInventory(newItem);
        MainFunction.ReloadInventory();
    }

}
