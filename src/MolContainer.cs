using System.Collections.Generic;
using UnityEngine;

public class MolContainer : MonoBehaviour {
	/// <summary>
	/// Selected item is listContainer[curSelected]; no range check here.
	/// </summary>
	public List<string> listContainer;
	public int curSelected;
	// Use this for initialization
	void Start () {
		
	}
}
