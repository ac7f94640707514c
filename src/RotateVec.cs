/*
 * Spins its object each frame by rotVec degrees per second, so (0, 90, 0) gives a quarter turn per
 * second.
 */
using UnityEngine;

public class RotateVec : MonoBehaviour
{
    public Vector3 rotVec;
    void Start()
    {
        
    }

    void Update()
    {
        transform.Rotate(rotVec * Time.deltaTime);
    }
}
