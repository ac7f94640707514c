/*
 * Runs the game's effect and animation components on the test engine and checks, after set numbers
 * of frames, which frame shows, alpha, sizes, rotation, sounds, scene loads and destroyed objects.
 * Objects are mostly built inactive and enabled only once their component and fields are set.
 * Frames advance 0.02 seconds each by default, so 50 frames are one second.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class EffectTests : GameTest
{
    /// <summary>
    /// Builds a cellar with an inactive spiders child holding the given number of frame children,
    /// enables it once SpiderAnimScr is attached, and returns the cellar through scene so a test
    /// can watch it fade.
    /// </summary>
    static GameObject Spiders(int frames, out GameObject scene)
    {
        scene = Make("cellar");
        scene.AddComponent<SpriteRenderer>();
        GameObject spiders = Make("spiders", scene, false);
        for (int i = 0; i < frames; i++) Make("frame" + i, spiders);
        spiders.AddComponent<SpiderAnimScr>();
        spiders.SetActive(true);
        return spiders;
    }

    /// <summary>
    /// Single throws unless exactly one child is active, so each call also checks that only one
    /// frame shows.
    /// </summary>
    static int Shown(GameObject parent)
    {
        return Enumerable.Range(0, parent.transform.childCount).Single(i => parent.transform.GetChild(i).gameObject.activeSelf);
    }

    [Fact]
    public void AnimationsAndEffects()
    {
        AudioSource sfx = Sfx();
        GameObject spiders = Spiders(3, out _);
        Frames();
        Assert.Equal(0, Shown(spiders));
        Frames(9);
        Assert.Equal(1, Shown(spiders));

        GameObject ghost = Make("ghost", null, false);
        ghost.AddComponent<SpriteRenderer>();
        ghost.AddComponent<FadeDownSprite>().endSnd = "walk";
        ghost.SetActive(true);
        Frames(50);
        // At frame 50, one second in, alpha is 0.5, so the fade lasts about two seconds; 52 more
        // frames see the object destroyed and endSnd played.
        Assert.Equal(0.5f, ghost.GetComponent<SpriteRenderer>().color.a, 2);
        Frames(52);
        Assert.False(ghost);
        Assert.Equal("walk", sfx.played.Last().clip.name);

        var button = Add<ButtonEfectImage>("button");
        button.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 40);
        Frames();
        button.OnPointerDown(Left);
        // Pressing shrinks the button to 80 percent of its size, 100 × 40 to 80 × 32, and
        // releasing restores it.
        Assert.Equal(new Vector2(80, 32), button.thisR.sizeDelta);
        button.OnPointerUp(Left);
        Assert.Equal(new Vector2(100, 40), button.thisR.sizeDelta);
    }

    [Fact]
    public void ThirtySpiderFramesEndTheScene()
    {
        AudioSource sfx = Sfx();
        GameObject spiders = Spiders(30, out GameObject scene);
        // One starting frame plus nine frames per step: 1 + 29 × 9 = 262 frames bring up the last
        // of 30 frames, index 29, and the last sound played is ambience_5.
        Frames(1 + 29 * 9);
        Assert.Equal(29, Shown(spiders));
        Assert.Equal("ambience_5", sfx.played.Last().clip.name);
        Frames(200);
        Assert.False(spiders);
        Assert.NotNull(scene.GetComponent<FadeDownSprite>());
        // 110 more frames, 2.2 s, outlast the fade and destroy the cellar too; toDestroyList gets
        // spiders, then cellar.
        Frames(110);
        Assert.False(scene);
        Assert.Equal(new[] { "spiders", "cellar" }, GameData.node.toDestroyList);
    }

    [Fact]
    public void MovingAndShrinkingEffects()
    {
        AudioSource sfx = Sfx();
        var shrink = Add<ScalerVector>("shrink");
        shrink.vecScale = new Vector3(-1, -1, -1);
        var spin = Add<RotateVec>("spin");
        spin.rotVec = new Vector3(0, 0, 90);
        var bus = Add<AutobusScr>("bus");
        bus.transform.localPosition = new Vector3(5, 5, 0);
        var pulse = Add<SinAlphaGfx>("pulse");
        pulse.gameObject.AddComponent<SpriteRenderer>();
        pulse.speed = 2;
        var uiPulse = Add<UiSinAlphaImage>("ui pulse");
        uiPulse.gameObject.AddComponent<Image>();
        uiPulse.speed = 2;
        GameData.node.gameEvents.Add("watch_movie");
        GameObject barObj = Make("bar", null, false);
        var bar = barObj.AddComponent<BarAnimation>();
        (bar.animPic, bar.frames, bar.speed) = (barObj.AddComponent<Image>(), new[] { new Sprite { name = "a" }, new Sprite { name = "b" } }, 0.1f);
        barObj.SetActive(true);
        Frames(25);
        Assert.True(shrink);
        // Half a second at 90 degrees a second gives 45.
        Assert.Equal(45, spin.transform.localEulerAngles.z, 2);
        Assert.Equal(0.5f * Mathf.Sin(Time.time * 2) + 0.5f, pulse.sR.color.a, 4);
        Assert.Equal(pulse.sR.color.a, uiPulse.sI.color.a, 4);
        Assert.Equal("a", bar.animPic.sprite.name);
        Frames(6);
        Assert.Equal("b", bar.animPic.sprite.name);
        Frames(20);
        // By 51 frames, 1.02 s, a scale step of -1 a second has used up the unit scale and the
        // object is destroyed.
        Assert.False(shrink);
        Assert.InRange(bus.transform.localPosition.x, 4.8f, 5.2f);
        Assert.Equal(-1, bus.transform.localPosition.z);

        var arrow = Add<MoArrow>("arrow");
        GameObject target = Make("target");
        target.transform.localPosition = new Vector3(10, 0, 0);
        arrow.FaceToObject(target);
        Assert.Equal(270, arrow.transform.eulerAngles.z, 2);

        GameObject canvas = Make("popup canvas");
        var close = Add<CloseCanvasButton>("close", canvas);
        close.gameObject.AddComponent<Button>();
        (close.thisCanvas, close.buttonImageObject) = (canvas, close.gameObject);
        close.GetComponent<RectTransform>().sizeDelta = new Vector2(50, 50);
        Frames();
        close.OnPointerEnter(Left);
        Assert.Equal(new Vector2(40, 40), close.thisRect.sizeDelta);
        close.OnPointerExit(Left);
        close.GetComponent<Button>().OnPointerClick(Left);
        Frames();
        Assert.False(canvas);
        Assert.Equal("close_x", sfx.played.Last().clip.name);
    }

    [Fact]
    public void OutroAndEndOfDemo()
    {
        GameObject obj = Make("outro", null, false);
        var outro = obj.AddComponent<OutroTxt>();
        (outro.txtObject, outro.titleWindow, outro.endButton, outro.timeInterval) = (Add<Text>("text", obj), Make("title", obj, false), Make("end", obj, false), 0.05f);
        obj.SetActive(true);
        Frames(245);
        // Hidden at 245 frames, 4.9 s, and shown at 255, 5.1 s, the title appears at about five
        // seconds.
        Assert.False(outro.titleWindow.activeSelf);
        Frames(10);
        Assert.True(outro.titleWindow.activeSelf);
        Frames(9);
        string full = SetTxt.GetTextFull("outro");
        Assert.StartsWith(outro.txtObject.text, full);
        // Nine frames, 0.18 s, at one character per 0.05 s give about three characters, with 2 to
        // 4 allowing for rounding; the shown text must be a prefix of the full text.
        Assert.InRange(outro.txtObject.text.Length, 2, 4);
        Assert.False(outro.endButton.activeSelf);
        // Three frames, 0.06 s, per character exceed the 0.05 s interval, so the whole text shows
        // before the end button does.
        Frames(full.Length * 3);
        Assert.Equal(full, outro.txtObject.text);
        Assert.True(outro.endButton.activeSelf);

        GameObject end = Make("end demo", null, false);
        var demo = end.AddComponent<EndDemoScr>();
        demo.ensB = end.AddComponent<Button>();
        end.SetActive(true);
        Frames();
        demo.ensB.OnPointerClick(Left);
        Frames();
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
    }
}
