using UnityEngine;

public class ScalerVector : MonoBehaviour
{

    public Vector3 vecScale;
    public Transform tT;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // A negative vecScale shrinks the object, which is destroyed once x drops below 0.1.
        transform.localScale += vecScale * Time.deltaTime;
        if (transform.localScale.x < 0.1f)
        {
            Destroy(gameObject);
        }

    }
}
