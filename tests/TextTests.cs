/*
 * Checks localized text lookup: components that fill Text fields from per-language files, the tip
 * window spawned on hover, the version label, and the marker strings SetTxt returns for missing
 * lines and files.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TextTests : GameTest
{
    [Fact]
    public void TextsAndTips()
    {
        GameData.language = "pl";
        Text label = Add<Text>("label");
        var line = label.gameObject.AddComponent<SetStringTextObject>();
        line.textObject = label;
        line.fileName = "options_menu";
        line.setTxtLine = true;
        line.lineId = 5;
        GameObject canvas = Make("canvas");
        var solid = canvas.AddComponent<SolidCanvas>();
        solid.txt = Add<Text>("body", canvas);
        solid.fileName = "outro";
        GameObject tipPrefab = Make("Tip_window");
        tipPrefab.AddComponent<TipWindow>().tipTxt = Add<Text>("tip text", tipPrefab);
        EngineHost.RegisterPrefab("Prefabs/Tip_window", tipPrefab);
        var tip = Make("stone").AddComponent<TipObject>();
        tip.fileName = "komp3";
        Text version = Add<Text>("version");
        version.gameObject.AddComponent<VersionBuildText>();
        Frames();

        Assert.Equal("Jezyk", label.text);
        Assert.Equal("Woda znow jest czysta.\nDzwony milcza, a dolina spi.\nDziekujemy za gre.", solid.txt.text);
        Assert.Equal("solidcanvas", canvas.name);
        Assert.Equal("Adventure\nver. 0.1.0", version.text);

        tip.OnPointerEnter(Left);
        Frames();
        // Entering the tip spawns the registered Tip_window filled from komp3, and exiting removes
        // it after a frame.
        Assert.Equal("Menu glowne", GameObject.Find("Tip_window(Clone)").GetComponent<TipWindow>().tipTxt.text);
        tip.OnPointerExit(Left);
        Frames();
        Assert.Null(GameObject.Find("Tip_window(Clone)"));

        GameData.language = "eng";
        Assert.Equal("Language", SetTxt.GetTextFromLine("options_menu", 5));
    }

    [Fact]
    public void MissingLineAndFileMarkers()
    {
        // Missing lines and missing files return marker strings instead of throwing, and the two
        // lookup calls word them differently.
        Assert.Equal("mising line()", SetTxt.GetTextFromLine("curlang", 9));
        Assert.Equal("missing file(nothing)", SetTxt.GetTextFromLine("nothing", 0));
        Assert.Equal("missing filenothing", SetTxt.GetTextFull("nothing"));
        // A file without a trailing newline is returned whole, last line included.
        System.IO.File.WriteAllText(System.AppContext.BaseDirectory + "Resources/txt/eng/no_end.txt", "a\nb\nc");
        Assert.Equal("a\nb\nc", SetTxt.GetTextFull("no_end"));
    }
}
