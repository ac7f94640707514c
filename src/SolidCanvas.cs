/*
 * Renames its object to solidcanvas and fills the Text with a whole localized file.
 */
using UnityEngine.UI;
using UnityEngine;

public class SolidCanvas : MonoBehaviour {
    public Text txt;
    public string fileName;
    // Use this for initialization
    void Start () {
        gameObject.name = "solidcanvas";
        txt.text = SetTxt.GetTextFull(fileName);
    }
	
	
}
