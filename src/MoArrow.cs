/*
 * Rotates this UI element about z so its local up axis points at a target.
 */
using UnityEngine;

public class MoArrow : MonoBehaviour {
	public RectTransform _object;
	public Vector3 oV;
	public Vector3 tV;
    public Vector3 gV;
    public float rotMod;
	// Use this for initialization
	void Start () {
		
	}
	public void FaceToObject(GameObject rObject) {
		rotMod = 90;
		_object = rObject.GetComponent<RectTransform>();
		oV = (_object.position - this.GetComponent<RectTransform>().position);
		// Subtracting 90 aligns local up, not x: a target due right gives -90 degrees.
		var axis =  Quaternion.AngleAxis(Mathf.Atan2 (oV.y, oV.x) * Mathf.Rad2Deg - rotMod, Vector3.forward);
		this.transform.rotation = axis;
	}
}
