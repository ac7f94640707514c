/*
 * Stores a gem name and shows its sprite from Resources under Prefabs/gems; GetReference hands the
 * name out and leaves "empty", but the image updates only when SetContainer runs again.
 */
using UnityEngine;
using UnityEngine.UI;
public class GemSlot : MonoBehaviour
{
	public string container;
	public int row;
    public int level;

	public MolPuzzle mainS;
    public string conatinerName;
	// Use this for initialization
	void Start ()
	{
		SetContainer();
	}
	public void SetContainer()
	{
		if (container != null && container != "") {
			GetComponent<Image> ().sprite = Resources.Load <Sprite>("Prefabs/gems/" + container);
			return;
		}
		// Only null or blank names reach here.
		if (container == "empty" || container == "" || container == null) {
			GetComponent<Image> ().sprite = Resources.Load <Sprite>("Prefabs/gems/" + "empty");
		}
	}

	public string GetReference() {
		string tmpS = container;
		container = "empty";
		return tmpS;
	}

	public void SetReferences(string consS) {
		container = consS;
	}
}
