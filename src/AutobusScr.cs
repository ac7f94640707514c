/*
 * Jitters the object near its start: every 0.3 seconds ChangeVector picks a random target, and
 * each frame the position eases toward it at z -1.
 */
using UnityEngine;

public class AutobusScr : MonoBehaviour {
    public Vector3 startVec;
    public Vector3 shakeVec;
    public float tT;
	// Use this for initialization
	void Start () {
        startVec = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
        tT += 1 * Time.deltaTime;
        if (tT > 0.3f)
        {
            ChangeVector();
        }
        Vector3 curVec = Vector3.Lerp(transform.localPosition, shakeVec,6f*Time.deltaTime);
        transform.localPosition = new Vector3(curVec.x, curVec.y, -1);
    }

    public void ChangeVector()
    {
        tT = 0;
        // The offsets are x in -0.1 to 0.1 and y in -0.2 to 0.1, relative to the start saved in
        // Start.
        shakeVec = new Vector3(startVec.x + Random.Range(-0.1f, 0.1f), startVec.y + Random.Range(-0.2f, 0.1f), 0);
    }
}
