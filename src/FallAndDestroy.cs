/*
 * Adds a 2D rigidbody on start so the object falls under physics. timeD counts seconds, and once
 * it passes 5, or when the object is disabled, a DestroyGameObject component is added to remove
 * it.
 */
using UnityEngine;

public class FallAndDestroy : MonoBehaviour
{
    public float timeD;
    // Use this for initialization
    void Start()
    {
        gameObject.AddComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

        timeD += 1f * Time.deltaTime;

        if (timeD > 5)
        {
            timeD = 0;
            AddDestroyEvent();
        }
    }


    void OnDisable()
    {
        AddDestroyEvent();
    }


    public void AddDestroyEvent()
    {
        gameObject.AddComponent<DestroyGameObject>();
    }

}
