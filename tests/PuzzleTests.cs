/*
 * Tests the puzzle components one by one. A helper builds each puzzle from bare GameObjects and
 * wires its fields before activation, then the test drives it through pointer handlers. Results
 * are read from the events MainFunction.CheckGameEvent sees, GameData.node's inventory, and which
 * objects are active, found or destroyed. Reader creates a GameEventReader that activates one
 * object for one event, so finding that object by name shows the solved path took effect.
 * Assert.False on a Unity object uses Unity's bool conversion, which is false once the object is
 * destroyed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class PuzzleTests : GameTest
{
    /// <summary>
    /// Creates a named GameEventReader listing one event and one object to activate;
    /// GameObject.Find only finds active objects, so the tests use it to see whether the reader has
    /// shown its object.
    /// </summary>
    static GameEventReader Reader(string name, string eventName, GameObject shows)
    {
        GameObject obj = Make(name, null, false);
        var reader = obj.AddComponent<GameEventReader>();
        (reader.eventToCheck, reader.objectsToActive) = (new[] { eventName }, new[] { shows });
        obj.SetActive(true);
        return reader;
    }

    /// <summary>
    /// Builds a two-bolt lock whose target is two clicks on bolt 0 and one on bolt 1, with counts
    /// starting at zero and both bolts at local y 100. eventAddName and reloadEventReaderGameObject
    /// name the event to record and the reader B1, which shows the drawer for it.
    /// </summary>
    LocpickCanvasScr Lock()
    {
        Sfx();
        Reader("B1", "drawer_open", Make("drawer", null, false));
        GameObject obj = Make("lock", null, false);
        var l = obj.AddComponent<LocpickCanvasScr>();
        (l.correctCon, l.curCon, l.eventAddName, l.reloadEventReaderGameObject) = (new[] { 2, 1 }, new int[2], "drawer_open", "B1");
        l.bolts = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            var bolt = Add<LockpickCanvasBolt>("bolt" + i, obj);
            (bolt.mScr, bolt.boltId, bolt.transform.localPosition) = (l, i, new Vector3(0, 100, 0));
            l.bolts[i] = bolt.gameObject;
        }
        obj.SetActive(true);
        Frames();
        return l;
    }

    /// <summary>
    /// Sends a left click, times times in a row, through whatever IPointerClickHandler the object
    /// carries.
    /// </summary>
    static void Click(GameObject obj, int times = 1)
    {
        for (int i = 0; i < times; i++) obj.GetComponent<IPointerClickHandler>().OnPointerClick(Left);
    }

    [Fact]
    public void LockPick()
    {
        LocpickCanvasScr l = Lock();
        Click(l.bolts[0], 2);
        // Two clicks lower bolt 0 from y 100 to 56, 44 units in all.
        Assert.Equal(56, l.bolts[0].transform.localPosition.y);
        Click(l.bolts[1]);
        // After the last correct bolt and one frame, drawer_open is recorded, reader B1 has shown
        // the drawer, and the lock object is destroyed.
        Frames();
        Assert.True(MainFunction.CheckGameEvent("drawer_open"));
        Assert.NotNull(GameObject.Find("drawer"));
        Assert.False(l);
    }

    [Fact]
    public void LockPickOvershootResetsAllBolts()
    {
        // Two clicks on bolt 1 pass its target of 1. This resets every count to 0 and every bolt
        // to y 100, and records no event.
        LocpickCanvasScr l = Lock();
        Click(l.bolts[0]);
        Click(l.bolts[1], 2);
        Assert.Equal(new[] { 0, 0 }, l.curCon);
        Assert.All(l.bolts, b => Assert.Equal(100, b.transform.localPosition.y));
        Assert.False(MainFunction.CheckGameEvent("drawer_open"));
    }

    /// <summary>
    /// Builds a keypad for code 31415 with ten ButtonSender keys, each sending its digit as text
    /// through the ReciveText message to the safe. kod_sejf is put in the inventory so the test can
    /// see it taken on success; reader E shows the safe door for sejf_open.
    /// </summary>
    SejfReciver Keypad(out ButtonSender[] keys)
    {
        Sfx();
        Bar();
        GameData.node.inventory.Add(Item("kod_sejf"));
        Reader("E", "sejf_open", Make("safe door", null, false));
        GameObject pad = Make("keypad");
        var safe = Add<SejfReciver>("safe", pad);
        (safe.correctString, safe.displaytxt) = ("31415", Add<Text>("display", pad));
        keys = new ButtonSender[10];
        for (int i = 0; i < 10; i++)
        {
            keys[i] = Add<ButtonSender>("key" + i, pad);
            (keys[i].reciverO, keys[i].msgName, keys[i].msgText) = (safe.gameObject, "ReciveText", i.ToString());
        }
        Frames();
        return safe;
    }

    [Fact]
    public void SafeKeypad()
    {
        SejfReciver safe = Keypad(out ButtonSender[] keys);
        // The four digits show as typed; the fifth completes 31415.
        foreach (int k in new[] { 3, 1, 4, 1 }) Click(keys[k].gameObject);
        Assert.Equal("3141", safe.displaytxt.text);
        Click(keys[5].gameObject);
        Frames();
        // Success shows -OK-, records sejf_open, empties the inventory, reveals the door and,
        // after the frame, destroys the keypad.
        Assert.Equal("-OK-", safe.displaytxt.text);
        Assert.True(MainFunction.CheckGameEvent("sejf_open"));
        Assert.Empty(GameData.node.inventory);
        Assert.NotNull(GameObject.Find("safe door"));
        Assert.Null(GameObject.Find("keypad"));
    }

    [Fact]
    public void SafeKeypadWrongCode()
    {
        SejfReciver safe = Keypad(out ButtonSender[] keys);
        // Five ones make a full-length wrong code: the display shows WRONG, the entry string is
        // cleared and the keypad stays.
        Click(keys[1].gameObject, 5);
        Assert.Equal(("WRONG", ""), (safe.displaytxt.text, safe.curstring));
        Assert.False(MainFunction.CheckGameEvent("sejf_open"));
        Assert.NotNull(GameObject.Find("keypad"));
    }

    /// <summary>
    /// Counts a row's active children, which is how the tests read how many lights a pump row
    /// shows.
    /// </summary>
    static int Lit(GameObject row)
    {
        return Enumerable.Range(0, row.transform.childCount).Count(i => row.transform.GetChild(i).gameObject.activeSelf);
    }

    /// <summary>
    /// Builds the pump panel inactive, with two rows of eight lights, counts {6, 0} against solved
    /// {7, 0}, a water prefab registered as a resource and valve 0. HydroComplete on H2 holds the
    /// full tank to show and the empty tank to hide; solvedShows hands the full tank to the caller.
    /// </summary>
    HydroPomp Pump(out HydroValve valve, out GameObject solvedShows)
    {
        GameObject h2 = Make("H2");
        var complete = h2.AddComponent<HydroComplete>();
        (complete.setActive, complete.setDeactive) = (solvedShows = Make("full tank", null, false), Make("empty tank"));
        GameObject panel = Make("pump panel", null, false);
        var pump = panel.AddComponent<HydroPomp>();
        (pump.rowsInt, pump.solvedInt, pump.rowsObj) = (new[] { 6, 0 }, new[] { 7, 0 }, new[] { Make("row0", panel), Make("row1", panel) });
        foreach (GameObject row in pump.rowsObj)
            for (int j = 0; j < 8; j++) Make("light" + j, row);
        GameObject water = Make("water", null, false);
        EngineHost.RegisterPrefab("Prefabs/water", water);
        pump.instatiateObject = water;
        valve = Add<HydroValve>("valve", panel);
        (valve.hydroScr, valve.valveId) = (pump, 0);
        return pump;
    }

    [Fact]
    public void WaterPumpQuest()
    {
        AudioSource sfx = Sfx();
        GameObject displayObj = Make("display_1", null, false);
        var display = displayObj.AddComponent<Displayhydro>();
        display.txtP = displayObj.AddComponent<TMPro.TextMeshPro>();
        displayObj.SetActive(true);
        // With no events recorded, the display shows the out-of-order text as soon as it is
        // activated.
        Assert.Equal("Pump out of order. Call the service.", display.txtP.text);
        GameObject questObj = Make("HydroQuest", null, false);
        var quest = questObj.AddComponent<HydroQuestReder>();
        HydroPomp pump = Pump(out HydroValve valve, out GameObject full);
        (quest.displays, quest.hydroPomp) = (displayObj, pump.gameObject);
        // Enabling the quest and stepping a frame records service_event and updates the display.
        // The phone then shows (Service) by frame 160 and is destroyed by frame 215.
        questObj.SetActive(true);
        GameObject phone = Make("phone", null, false);
        phone.AddComponent<PhoneScr>().phoneText = Add<Text>("phone text", phone);
        phone.SetActive(true);
        Frames();
        Assert.True(MainFunction.CheckGameEvent("service_event"));
        Assert.Equal("Service called. The pipe is missing.", display.txtP.text);
        Frames(160);
        Assert.Equal("(Service)", phone.GetComponent<PhoneScr>().phoneText.text);
        Frames(55);
        Assert.False(phone);

        // With tC 1, the dirt's alpha is 0.5 after 25 frames. By 55 frames dirtiwater_event is
        // recorded, the szambo collider is disabled and the dirt object is destroyed.
        var cesspit = Add<PolygonCollider2D>("szambo");
        GameObject dirt = Make("dirt", null, false);
        var gone = dirt.AddComponent<DirtWaterGone>();
        (gone.gfx, gone.tC) = (dirt.AddComponent<SpriteRenderer>(), 1);
        dirt.SetActive(true);
        Frames(25);
        Assert.Equal(0.5f, gone.gfx.color.a, 2);
        Frames(30);
        Assert.True(MainFunction.CheckGameEvent("dirtiwater_event"));
        Assert.False(cesspit.enabled);
        Assert.False(dirt);

        // With rura_event and clear_water added directly, CheckStatus hides the display and shows
        // the pump.
        GameData.node.gameEvents.AddRange(new[] { "rura_event", "clear_water" });
        quest.CheckStatus();
        Assert.Equal((false, true), (displayObj.activeSelf, pump.gameObject.activeSelf));
        Frames();
        // A row lights its count plus one: count 6 shows 7 lights here, and count 0 shows 1 in the
        // valve test below.
        Assert.Equal(7, Lit(pump.rowsObj[0]));
        // One valve click from count 6 reaches the solved 7: the valve clip plays, the full tank
        // shows and a water clone is spawned.
        valve.OnPointerClick(Left);
        Assert.Equal("valve", sfx.played.Last().clip.name);
        Assert.True(full.activeSelf);
        Assert.NotNull(GameObject.Find("water(Clone)"));
    }

    [Fact]
    public void ValvesTurnThePumpOnlyAfterClearWater()
    {
        Sfx();
        HydroPomp pump = Pump(out HydroValve valve, out GameObject full);
        pump.gameObject.SetActive(true);
        Frames();
        valve.OnPointerClick(Left);
        // Before clear_water a click only turns the valve by 30 degrees and leaves the row count
        // at 6.
        Assert.Equal(30, valve.transform.localEulerAngles.z, 3);
        Assert.Equal(6, pump.rowsInt[0]);
        GameData.node.gameEvents.Add("clear_water");
        valve.OnPointerClick(Left);
        valve.OnPointerClick(Left);
        Assert.Equal(0, pump.rowsInt[0]);
        Assert.Equal(1, Lit(pump.rowsObj[0]));
        // After clear_water, two clicks take row 0 from 6 to 0, lighting one light, and the full
        // tank shown on the way stays active.
        Assert.True(full.activeSelf);
    }

    /// <summary>
    /// Builds a two-holder box. Part i must be turned once (90 degrees) and dropped on holder i; it
    /// starts at x 10 * i. When a part is placed, the box puts lit0 or lit1 into that holder's
    /// image. GameReader adds reader B1, which shows lit room for Ebox02_done.
    /// </summary>
    ElectricBoxTwo BuildElectricBox(out ElectricPart[] parts, out ElectricBoxHolder[] holders)
    {
        Sfx();
        Add<EventSystem>("EventSystem");
        GameReader();
        GameObject obj = Make("box", null, false);
        var box = obj.AddComponent<ElectricBoxTwo>();
        (box.corectedPuzz, box.passSprite) = (new bool[2], new[] { new Sprite { name = "lit0" }, new Sprite { name = "lit1" } });
        (holders, parts) = (new ElectricBoxHolder[2], new ElectricPart[2]);
        box.holdersImg = new Image[2];
        box.puzzlePart = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            holders[i] = Add<ElectricBoxHolder>("holder" + i, obj);
            holders[i].electricBox = box;
            box.holdersImg[i] = holders[i].gameObject.AddComponent<Image>();
            parts[i] = Add<ElectricPart>("part" + i, obj);
            parts[i].gameObject.AddComponent<Image>();
            (parts[i].mScript, parts[i].passRot, parts[i].targetHolder, parts[i].passNumber) = (box, 1, "holder" + i, i);
            parts[i].transform.localPosition = new Vector3(10 * i, 0, 0);
            box.puzzlePart[i] = parts[i].gameObject;
        }
        obj.SetActive(true);
        Frames();
        return box;
    }

    static void GameReader()
    {
        Reader("B1", "Ebox02_done", Make("lit room", null, false));
    }

    /// <summary>
    /// Simulates a drag: the mouse moves to (300, 200) and OnDrag must carry the part there. The
    /// pointer then enters the target holder, and OnEndDrag decides whether the part is accepted.
    /// </summary>
    static void Drop(ElectricPart part, ElectricBoxHolder on)
    {
        EngineHost.SetMousePosition(new Vector3(300, 200, 0));
        part.OnDrag(Left);
        Assert.Equal(300, part.transform.position.x);
        on.OnPointerEnter(Left);
        part.OnEndDrag(Left);
    }

    [Fact]
    public void ElectricBox()
    {
        ElectricBoxTwo box = BuildElectricBox(out ElectricPart[] parts, out ElectricBoxHolder[] holders);
        Click(parts[0].gameObject);
        Assert.Equal(90, parts[0].transform.eulerAngles.z, 3);
        Drop(parts[0], holders[0]);
        Frames();
        Assert.False(parts[0]);
        Assert.Equal("lit0", box.holdersImg[0].sprite.name);

        // Part 1 is first dropped unturned on its own holder, then turned and dropped on the wrong
        // holder. It survives and is back at its start x of 10, with no event.
        Drop(parts[1], holders[1]);
        Click(parts[1].gameObject);
        Drop(parts[1], holders[0]);
        Frames();
        Assert.True(parts[1]);
        Assert.Equal(10, parts[1].transform.position.x);
        Assert.False(MainFunction.CheckGameEvent("Ebox02_done"));

        // Turned and on holder 1, part 1 completes the box, recording Ebox02_done and revealing
        // lit room.
        Drop(parts[1], holders[1]);
        Frames();
        Assert.True(MainFunction.CheckGameEvent("Ebox02_done"));
        Assert.NotNull(GameObject.Find("lit room"));
    }

    [Fact]
    public void SolvedElectricBoxShowsSolvedOnRevisit()
    {
        // With Ebox02_done recorded before building, start-up shows both lit sprites and removes
        // both parts.
        GameData.node.gameEvents.Add("Ebox02_done");
        ElectricBoxTwo box = BuildElectricBox(out ElectricPart[] parts, out ElectricBoxHolder[] holders);
        Frames();
        Assert.Equal(new[] { "lit0", "lit1" }, box.holdersImg.Select(i => i.sprite.name));
        Assert.All(parts, p => Assert.False(p));
    }

    /// <summary>
    /// Builds the bell machine with four digit texts, a lamp image swapped between red and green
    /// sprites, and an inventory of three papyri items and the pendrive. The bell box is held
    /// inactive under reader E1, and bell_cover is the object that should fall on success.
    /// </summary>
    MachinePuzzScript Bell(out GameObject box)
    {
        Sfx();
        Bar();
        foreach (string p in new[] { "papyri1", "papyri2", "papyri3", "pendrive" }) GameData.node.inventory.Add(Item(p));
        Reader("E1", "never", box = Make("bell box", null, false));
        Make("bell_cover");
        GameObject obj = Make("machine");
        var machine = obj.AddComponent<MachinePuzzScript>();
        (machine.numbers, machine.lRG, machine.lampImg) = (new int[4], new[] { new Sprite { name = "red" }, new Sprite { name = "green" } }, Make("lamp"));
        machine.lampImg.AddComponent<Image>();
        machine.disN = Enumerable.Range(0, 4).Select(i => Add<Text>("digit" + i, obj)).ToArray();
        // Button i is added after the four digit texts, so it is child 4 + i; the same child is
        // then given the machine.
        for (int i = 0; i < 4; i++) (Add<MachineButton>("button" + i, obj).bId, obj.transform.GetChild(4 + i).GetComponent<MachineButton>().mScript) = (i, machine);
        Frames();
        return machine;
    }

    /// <summary>
    /// Clicks button i clicks[i] times, reaching each button by its child index 4 + i.
    /// </summary>
    static void Dial(MachinePuzzScript machine, params int[] clicks)
    {
        for (int i = 0; i < clicks.Length; i++) Click(machine.transform.GetChild(4 + i).gameObject, clicks[i]);
    }

    [Fact]
    public void BellMachine()
    {
        MachinePuzzScript machine = Bell(out GameObject box);
        // 2, 2, 7, 7 leaves the lamp red. One more click on the last digit makes 2278, which turns
        // the lamp green, shows the box, takes the three papyri items, records bellsolved and
        // gives bell_cover a FallAndDestroy.
        Dial(machine, 2, 2, 7, 7);
        Assert.Equal("red", machine.lampImg.GetComponent<Image>().sprite.name);
        Dial(machine, 0, 0, 0, 1);
        Assert.Equal(new[] { "2", "2", "7", "8" }, machine.disN.Select(t => t.text));
        Assert.Equal("green", machine.lampImg.GetComponent<Image>().sprite.name);
        Assert.True(box.activeSelf);
        Assert.Equal("pendrive", GameData.node.inventory.Single().itemtName);
        Assert.True(MainFunction.CheckGameEvent("bellsolved"));
        Assert.NotNull(GameObject.Find("bell_cover").GetComponent<FallAndDestroy>());
    }

    [Fact]
    public void BellDigitsWrapAndTheBoxOpensOnce()
    {
        MachinePuzzScript machine = Bell(out GameObject box);
        // Twelve clicks leave the first digit at 2, so digits wrap after 9. After the box is
        // hidden again, ten more clicks bring the digit back to 2; the lamp stays green but the
        // box stays hidden, so the solve acts once.
        Dial(machine, 12, 2, 7, 8);
        Assert.Equal(2, machine.numbers[0]);
        Assert.True(box.activeSelf);
        box.SetActive(false);
        Dial(machine, 10);
        Assert.Equal("green", machine.lampImg.GetComponent<Image>().sprite.name);
        Assert.False(box.activeSelf);
    }

    /// <summary>
    /// Builds an organ with three keys, one smoke particle system per key, a pipe clip and the
    /// eight-note solution 0, 1, 2, 0, 1, 2, 0, 1; klapka should fall on success.
    /// </summary>
    OrgansScr BuildOrgan(out OrganButon[] keys)
    {
        GameObject obj = Make("organ");
        var organ = obj.AddComponent<OrgansScr>();
        obj.AddComponent<AudioSource>();
        (organ.orgS, organ.puzzleSolution) = (new AudioClip { name = "pipe" }, new[] { 0, 1, 2, 0, 1, 2, 0, 1 });
        organ.parts = Enumerable.Range(0, 3).Select(i => Add<ParticleSystem>("smoke" + i).gameObject).ToArray();
        keys = Enumerable.Range(0, 3).Select(i => Add<OrganButon>("key" + i, obj)).ToArray();
        foreach (OrganButon k in keys) (k.mScr, k.bId) = (organ, System.Array.IndexOf(keys, k));
        Make("klapka");
        Frames();
        return organ;
    }

    [Fact]
    public void Organ()
    {
        OrgansScr organ = BuildOrgan(out OrganButon[] keys);
        // Pressing key 2 plays at pitch 1.2, shrinks the key to 0.8 and starts smoke 2; release
        // restores scale 1. Key 2 is not the first note, so curKeys stays empty.
        keys[2].OnPointerDown(Left);
        Assert.Equal((1.2f, 0.8f), (organ.thisA.pitch, keys[2].transform.localScale.x));
        Assert.True(organ.parts[2].GetComponent<ParticleSystem>().isPlaying);
        keys[2].OnPointerUp(Left);
        Assert.Equal(1f, keys[2].transform.localScale.x);
        Assert.Empty(organ.curKeys);
        // Pressing the whole solution in order records organs_ok, drops klapka and leaves the pipe
        // clip last played.
        foreach (int k in organ.puzzleSolution) keys[k].OnPointerDown(Left);
        Assert.True(MainFunction.CheckGameEvent("organs_ok"));
        Assert.NotNull(GameObject.Find("klapka").GetComponent<FallAndDestroy>());
        Assert.Equal("pipe", organ.thisA.played.Last().clip.name);
    }

    [Fact]
    public void OrganWrongKeyRestartsTheMelody()
    {
        OrgansScr organ = BuildOrgan(out OrganButon[] keys);
        // The last note is 2 instead of 1, so the wrong key clears curKeys and organs_ok is not
        // recorded.
        foreach (int k in new[] { 0, 1, 2, 0, 1, 2, 0, 2 }) keys[k].OnPointerDown(Left);
        Assert.Empty(organ.curKeys);
        Assert.False(MainFunction.CheckGameEvent("organs_ok"));
    }

    /// <summary>
    /// Builds seven swords at local y 50 and a SercePuzle named serce_puzzle whose curPos holds
    /// each sword's position. klapka_J should drop and the serce schema2 item should be consumed on
    /// success.
    /// </summary>
    SerceUiPage BuildSwords()
    {
        Sfx();
        Bar();
        GameData.node.inventory.Add(Item("serce schema2"));
        Add<SercePuzle>("serce_puzzle").curPos = new int[7];
        Make("klapka_J");
        GameObject page = Make("swords", null, false);
        var puzzle = page.AddComponent<SerceUiPage>();
        puzzle.swords = Enumerable.Range(0, 7).Select(i => Make("sword" + i, page)).ToArray();
        for (int i = 0; i < 7; i++)
        {
            var sword = puzzle.swords[i].AddComponent<MieczScr>();
            (sword.mScr, sword.idM, sword.transform.localPosition) = (puzzle, i, new Vector3(0, 50, 0));
        }
        page.SetActive(true);
        Frames();
        return puzzle;
    }

    [Fact]
    public void Swords()
    {
        SerceUiPage puzzle = BuildSwords();
        // Two clicks move sword 0 from y 50 to 6.
        Click(puzzle.swords[0], 2);
        Assert.Equal(6, puzzle.swords[0].transform.localPosition.y, 3);
        // Ten clicks leave sword 1 at position 4, the same as four clicks, so six extra clicks
        // bring a sword back round.
        Click(puzzle.swords[1], 4 + 6);
        Assert.Equal(4, GameObject.Find("serce_puzzle").GetComponent<SercePuzle>().curPos[1]);
        // The array holds a click count for each sword index; only entries 2 to 6 are used here,
        // since swords 0 and 1 were set above.
        for (int i = 2; i < 7; i++) Click(puzzle.swords[i], new[] { 2, 4, 1, 2, 3, 1, 5 }[i]);
        Frames();
        Assert.True(MainFunction.CheckGameEvent("sword_puzzle_v"));
        Assert.NotNull(GameObject.Find("klapka_J").GetComponent<FallAndDestroy>());
        Assert.Empty(GameData.node.inventory);
        Assert.False(puzzle);
    }

    /// <summary>
    /// MainKragScr starts the rings at positions {7, 0} against the solution {0, 1}, with the G4
    /// reader showing stairs for secoundbox_open.
    /// </summary>
    [Fact]
    public void StoneRings()
    {
        Sfx();
        GameObject g4 = Make("G4", null, false);
        var main = g4.AddComponent<MainKragScr>();
        GameObject next = Make("next box", null, false);
        EngineHost.RegisterPrefab("Prefabs/next box", next);
        (main.kragPos, main.solvPos, main.nextBox) = (new[] { 7, 0 }, new[] { 0, 1 }, next);
        var reader = g4.AddComponent<GameEventReader>();
        (reader.eventToCheck, reader.objectsToActive) = (new[] { "secoundbox_open" }, new[] { Make("stairs", null, false) });
        g4.SetActive(true);
        GameObject ui = Make("rings");
        KragMech[] rings = Enumerable.Range(0, 2).Select(i => Add<KragMech>("ring" + i, ui)).ToArray();
        foreach (KragMech r in rings) (r.id, r.gameObject.AddComponent<Image>().raycastTarget) = (System.Array.IndexOf(rings, r), true);
        // After 50 frames ring 0 (position 7) rests at 0 degrees and ring 1 (position 0) at 45.
        // One click and 20 frames take ring 0 to 45 degrees, its solution position, without
        // solving yet.
        Frames(50);
        Assert.Equal((0f, 45f), (rings[0].transform.localEulerAngles.z, rings[1].transform.localEulerAngles.z));
        Click(rings[0].gameObject);
        Frames(20);
        Assert.Equal(45, rings[0].transform.localEulerAngles.z, 1);
        Assert.False(MainFunction.CheckGameEvent("secoundbox_open"));
        // Clicking ring 1 records secoundbox_open, spawns a next box clone and shows the stairs;
        // the rings UI is destroyed after a frame.
        Click(rings[1].gameObject);
        Assert.True(MainFunction.CheckGameEvent("secoundbox_open"));
        Assert.NotNull(GameObject.Find("next box(Clone)"));
        Assert.NotNull(GameObject.Find("stairs"));
        Frames();
        Assert.False(ui);
    }
}
