using UnityEngine;

public class SetTxt{

	public static string GetTextFromLine(string txtFile,int lineInt)
    {
        try
        {
            TextAsset tmpTxtObject = Resources.Load<TextAsset>("txt/" + GameData.language + "/" + txtFile);
            // Splits on '\n' only, so files with CRLF line endings keep a trailing '\r' on each
            // line.
            string[] txtFileNames = tmpTxtObject.ToString().Split('\n');

            string tmpTx = "";
            if (lineInt < txtFileNames.Length)
            {
                tmpTx = txtFileNames[lineInt];
            }
            else
            {
                // tmpTx is still empty here, so the marker never shows the line number.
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
            string[] txtFileNames = tmpTxtObject.ToString().Split('\n');
            for (int i = 0; i < txtFileNames.Length; i++)
            {
                // Every line but the last two gets a newline. The last two are joined with none,
                // so "a\nb\n" yields "ab".
                if (i < txtFileNames.Length - 2)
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
        tmpTextObject.GetComponent<UnityEngine.UI.Text>().text = line1;
    }

	public static void SetButtonTextObjectText(GameObject tmpButton, string txtFile, int txtLine)
    {
        string txtLine1 = GetTextFromLine(txtFile, txtLine);
        tmpButton.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = txtLine1;
    }
}
