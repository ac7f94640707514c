/*
 * Reads localized text from TextAsset resources under txt/, then the language, then the file name,
 * as one line or the whole file, and writes it into Text components. When loading fails, a
 * placeholder string is returned in place of an exception.
 */
using UnityEngine;

public class SetTxt{

	public static string GetTextFromLine(string txtFile,int lineInt)
    {
        try
        {
            TextAsset tmpTxtObject = Resources.Load<TextAsset>("txt/" + GameData.language + "/" + txtFile);
            // Splits on newline only, so a file with CRLF endings keeps a trailing carriage return
            // on each line.
            string[] txtFileNames = tmpTxtObject.ToString().Split('\n');

            string tmpTx = "";
            // An index past the end gives a placeholder instead of throwing. A negative index
            // still throws and is caught as a missing file.
            if (lineInt < txtFileNames.Length)
            {
                tmpTx = txtFileNames[lineInt];
            }
            else
            {
                tmpTx = "mising line(" + tmpTx + ")";
            }
            return tmpTx;
        }
        catch (System.Exception)
        {
            return "missing file(" + txtFile + ")";
        }
    }

	public static string GetTextFull(string txtFile)
    {
        try
        {
            string tmpTx = "";
            TextAsset tmpTxtObject = Resources.Load<TextAsset>("txt/" + GameData.language + "/" + txtFile);
            string[] txtFileNames = tmpTxtObject.ToString().TrimEnd('\n').Split('\n');
            for (int i = 0; i < txtFileNames.Length; i++)
            {
                // Every line but the last gets a newline. Line breaks at the end of the file are
                // trimmed first, so "a\nb\n" and "a\nb" both yield "a\nb".
                if (i < txtFileNames.Length - 1)
                {
                    tmpTx += txtFileNames[i] + "\n";
                }
                else if (i < txtFileNames.Length)
                {
                    tmpTx += txtFileNames[i];
                }
            }
            return tmpTx;
        }
        catch (System.Exception)
        {
            return "missing file" + txtFile;
        }
    }

	public static void SetTextObjectText(GameObject tmpTextObject, string txtFile, int txtLine)
    {
        string line1 = GetTextFromLine(txtFile, txtLine);
        // The target object must itself carry a Text component.
        tmpTextObject.GetComponent<UnityEngine.UI.Text>().text = line1;
    }

	public static void SetButtonTextObjectText(GameObject tmpButton, string txtFile, int txtLine)
    {
        string txtLine1 = GetTextFromLine(txtFile, txtLine);
        // The button's label must be a Text on its first child.
        tmpButton.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = txtLine1;
    }
}
