/*
 * Fills its Text with the product name, then on a second line "ver. " and the application version.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class VersionBuildText : MonoBehaviour
{
    void Start()
    {
        GetComponent<Text>().text = Application.productName + "\nver. " + Application.version;
    }
}
