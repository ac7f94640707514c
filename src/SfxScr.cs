using UnityEngine;

/// <summary>
/// Empty component with no behaviour.
/// </summary>
public class SfxScr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
