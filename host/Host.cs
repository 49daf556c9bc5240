// The game's start: a console host that plays Unity's part through the stand-in engine in stubs/UnityEngine.
// It builds the three levels' objects in code, loads "Menu" and feeds the player's input in, a command a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
    const float Step = 0.02f;

    public static void Main()
    {
        Register();
        Application.LoadLevel("Menu");
        Engine.Frame(Step);
        while (!Engine.quit)
        {
            Console.Write("> ");
            var line = Console.ReadLine();
            if (line == null) break;
            try { Do(line); }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) { Do("help"); }
        }
    }

    public static void Do(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case "click":
                var control = GameObject.Find(w[1])?.GetComponent<dfControl>();
                if (control == null) { Console.WriteLine("no " + w[1]); return; }
                control.Click();
                Engine.Frame(Step);
                break;
            case "tap":
                Engine.Tap(Number(w[1]), Number(w[2]));
                Engine.Frame(Step);
                break;
            case "key":
                // A press is held for 0.1 s, as a finger does.
                var key = Enum.Parse<KeyCode>(w[1]);
                Engine.Key(key);
                Do("wait 0.1");
                Engine.Release(key);
                break;
            case "wait":
                for (var n = (int)Math.Round(Number(w[1]) / Step); n > 0; n--) Engine.Frame(Step);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("commands: click NAME, tap X Y, key Escape, wait S, show");
                break;
        }
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static void Show()
    {
        Console.WriteLine(Application.loadedLevelName);
        foreach (var o in GameObject.FindObjectsOfType<GameObject>())
        {
            var c = o.GetComponent<dfControl>();
            Console.WriteLine("  " + o.name + (c is dfLabel label ? " \"" + label.Text + "\"" : "") + (c is dfSprite sprite && sprite.SpriteName != null ? " sprite " + sprite.SpriteName : "")
                + (c != null ? " at " + c.RelativePosition : "") + " z " + o.transform.rotation.eulerAngles.z);
        }
    }

    public static void Register()
    {
        Level("Menu", () =>
        {
            var root = Make("Menu");
            root.AddComponent<MenuControl>();
            Add<dfControl>("Bt_play", root);
            Add<dfSprite>("xoay");
            Sound();
        });
        Level("Select", () =>
        {
            var root = Make("Select");
            root.AddComponent<SelectControl>();
            var scroller = Add<dfCoverflow>("Scroller", root).gameObject;
            for (int i = 1; i <= 11; i++) Add<dfSprite>("bh" + i, scroller);
            foreach (var name in new[] { "bt_nextbh", "Bt_backbh", "Bt_back" }) Add<dfControl>(name, root);
            var dokho = Add<dfPanel>("DOKHO", root);
            Tween(dokho.gameObject, new Vector3(-11, -1000), new Vector3(-11, 0), 0.5f);
            foreach (var name in new[] { "easy", "normal", "hardest" }) Add<dfControl>(name, dokho.gameObject);
            Sound();
        });
        Level("GamePlay", GamePlay);
    }

    // Every level starts with "Admob"; the host writes the level's name when it loads.
    static void Level(string name, Action build) => Engine.Level(name, () =>
    {
        Console.WriteLine(name);
        var admob = Make("Admob");
        admob.AddComponent<AdmobControl>();
        admob.AddComponent<admob>();
        build();
    });

    static void GamePlay()
    {
        var music = Make("Music").AddComponent<Music>();
        music.gameObject.AddComponent<AudioSource>();
        for (int i = 1; i <= 11; i++) typeof(Music).GetField("music" + i).SetValue(music, Clip("music" + i, 60 + 5 * i));
        foreach (var name in "nhacnutcach miss batdau ketthuc click bad good per per2".Split(' ')) typeof(Music).GetField(name).SetValue(music, Clip(name, 1));
        music.thanhchay = Add<dfSprite>("thanhchay").gameObject;
        Make("Nv").AddComponent<Animator>();

        var control = Make("Control").AddComponent<Control>();
        control.panel_nut = Add<dfPanel>("panel_nut").gameObject;
        control.numbers = Enumerable.Range(1, 10).Select(i =>
        {
            var arrow = Add<dfSprite>("n" + i, control.panel_nut);
            arrow.SpriteName = "nvpfgdfgdfgdack";
            arrow.gameObject.SetActive(false);
            return arrow.gameObject;
        }).ToArray();
        control.bi = Add<dfSprite>("bi").gameObject;
        var ball = Tween(control.bi, new Vector3(0, 0), new Vector3(286, 0), 5);
        ball.Loop = ball.AutoRun = true;
        control.khung_nut = Add<dfSprite>("khung_nut").gameObject;
        control.nv1 = Add<dfSprite>("nv1").gameObject;
        control.nv2 = Add<dfSprite>("nv2").gameObject;
        control.bg1 = Add<dfSprite>("bg1").gameObject;
        control.bg2 = Add<dfSprite>("bg2").gameObject;
        control.hieuung = Engine.Prefab(Make("hieuung"));
        control.hieuung.AddComponent<Xoa>().time = 1;

        foreach (var name in "Text_level Score Tenbaihat timetong timechay lb_p lb_g lb_gr lb_bad lb_miss lb_score lb_hscore".Split(' ')) Add<dfLabel>(name);
        Add<dfSprite>("diaxoay");
        var ratings = new[] { "perfect", "good", "Create", "bad", "miss" };
        for (int i = 0; i < ratings.Length; i++)
        {
            var rating = Add<dfLabel>(ratings[i]);
            var grow = rating.gameObject.AddComponent<dfTweenVector2>();
            grow.EndValue = new Vector2(120, 40);
            grow.Length = 0.2f;
            rating.gameObject.AddComponent<Thunho>().check = i + 1;
        }
        Tween(Add<dfPanel>("GameOVer").gameObject, new Vector3(0, -500), new Vector3(0, 0), 0.5f);

        var gui = Make("Gui");
        gui.AddComponent<GuiControl>();
        gui.AddComponent<GuiGameplay>();
        foreach (var name in new[] { "Bt_space", "Bt_home" }) Add<dfControl>(name, gui);
        music.nut = Add<dfControl>("Bt_choilai", gui).gameObject;
        music.nut1 = Add<dfControl>("Bt_menu", gui).gameObject;
    }

    static void Sound()
    {
        var audio = Make("AudioControl");
        audio.AddComponent<AudioSource>();
        audio.AddComponent<AudioControl>().click = Clip("click", 1);
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        var o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        return o;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();

    static AudioClip Clip(string name, float length) => new AudioClip { name = name, length = length };

    // The control starts where its tween starts.
    static dfTweenVector3 Tween(GameObject o, Vector3 from, Vector3 to, float length)
    {
        o.GetComponent<dfControl>().RelativePosition = from;
        var tween = o.AddComponent<dfTweenVector3>();
        tween.StartValue = from;
        tween.EndValue = to;
        tween.Length = length;
        return tween;
    }
}
