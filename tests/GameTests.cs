using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game driven as the host drives it: its levels, its commands, frames of 0.02 s.
// The engine's state is static, so the tests stay in this one class and run one at a time.
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    // The pad's button for each arrow rotation (GuiGameplay's rects).
    static readonly Dictionary<float, string> Pad = new Dictionary<float, string>
    {
        [0] = "tap 40 374", [270] = "tap 111 305", [180] = "tap 183 376", [90] = "tap 107 444"
    };

    public GameTests()
    {
        Console.SetOut(output);
        Host.Register();
    }

    static void Load(string level)
    {
        Application.LoadLevel(level);
        Engine.Frame(0.02f);
    }

    static void Do(params string[] commands)
    {
        foreach (var command in commands) Host.Do(command);
    }

    static string Text(string label) => GameObject.Find(label).GetComponent<dfLabel>().Text;
    static float Ball => GameObject.Find("bi").GetComponent<dfSprite>().RelativePosition.x;
    static GameObject[] Arrows => GameObject.Find("Control").GetComponent<Control>().numbers.Where(n => n.activeSelf).ToArray();

    static void WaitUntil(Func<bool> done)
    {
        for (int frame = 0; frame < 10000 && !done(); frame++) Engine.Frame(0.02f);
    }

    // Song 1 on hardest: the ball crosses in 3 s.
    static void Play()
    {
        Data.bh = 1;
        Data.dokho = 3;
        Load("GamePlay");
    }

    // Waits for the ball to start a round, enters that many of its arrows, then presses Bt_space once the ball is at x.
    static void Round(float? x, int arrows = 10)
    {
        WaitUntil(() => Control.state_game == 1 && Ball < 10);
        foreach (var arrow in Arrows.Take(arrows)) Do(Pad[arrow.transform.rotation.eulerAngles.z]);
        WaitUntil(() => Ball >= (x ?? 200));
        if (x != null) Do("click Bt_space");
    }

    [Fact]
    public void MenuPlayClicksHidesTheBannerAndLoadsSelect()
    {
        Screen.SetResolution(0, 0, false);
        Load("Menu");
        Assert.Equal((800, 480), (Screen.width, Screen.height));
        Do("click Bt_play");
        Assert.Contains("♪ click\n[ad] banner hidden\nSelect\n", output.ToString());
        Assert.Equal("Select", Application.loadedLevelName);
    }

    [Fact]
    public void SelectMovesTheCoverAndPicksSongAndLevel()
    {
        Data.bh = 1;
        Data.scroller_index = 0;
        Load("Select");
        var cover = GameObject.Find("Scroller").GetComponent<dfCoverflow>();
        Do("click Bt_backbh", "click bh2");
        Assert.Equal((0, 1), (cover.selectedIndex, Data.bh));
        Do("click bt_nextbh", "click bh2", "wait 0.6");
        Assert.Equal((1, 2), (cover.selectedIndex, Data.bh));
        Assert.Equal(new Vector3(-11, 0), GameObject.Find("DOKHO").GetComponent<dfPanel>().RelativePosition);
        for (int i = 0; i < 13; i++) Do("click bt_nextbh");
        Assert.Equal(12, cover.selectedIndex);
        Do("click Bt_backbh", "click Bt_backbh", "click bh11", "click hardest");
        Assert.Equal((11, 3f, 10, "GamePlay"), (Data.bh, Data.dokho, Data.scroller_index, Application.loadedLevelName));
        Assert.Equal(("music11", 3f), (Text("Tenbaihat"), GameObject.Find("bi").GetComponent<dfTweenVector3>().Length));
    }

    [Fact]
    public void BackKeyQuitsMenuAndClosesTheSelectPanelFirst()
    {
        Load("Menu");
        Do("key Escape");
        Assert.True(Engine.quit);
        Engine.quit = false;
        Data.scroller_index = 1;
        Load("Select");
        Do("click bh2", "wait 0.6", "key Escape");
        Assert.Equal(new Vector3(-11, -1000), GameObject.Find("DOKHO").GetComponent<dfPanel>().RelativePosition);
        Assert.Equal("Select", Application.loadedLevelName);
        Do("key Escape");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void EachWindowScoresItsRatingTimesTheLevel()
    {
        Play();
        Round(185);
        Assert.Equal((1, 50), (Data.perfect, Data.score));
        Round(162);
        Assert.Equal("2", Text("Text_level"));
        Assert.Equal((1, 50 + 2 * 20), (Data.great, Data.score));
        Round(172);
        Assert.Equal((1, 90 + 3 * 30), (Data.good, Data.score));
        Round(152);
        Assert.Equal((1, 180 + 4 * 10), (Data.bad, Data.score));
        Round(185);
        Assert.Equal(("5", 2, 220 + 5 * 50, 0), (Text("Text_level"), Data.perfect, Data.score, Data.miss));
    }

    [Fact]
    public void MissesDropTheLevelByTwoToNoLessThanOne()
    {
        Play();
        Round(185);
        Round(185);
        Round(185);
        Round(185, 1);
        Assert.Equal(("4", 1), (Text("Text_level"), Data.miss));
        Round(100);
        Assert.Equal(("2", 2), (Text("Text_level"), Data.miss));
        Round(null, 0);
        Assert.Equal(("1", 2), (Text("Text_level"), Data.miss));
        var first = Arrows[0].GetComponent<dfSprite>();
        Do(Pad.First(p => p.Key != first.transform.rotation.eulerAngles.z).Value, "wait 0.1");
        Assert.Equal("nvpfgdfgdfgdack", first.SpriteName);
        Round(null, 0);
        Assert.Equal(("1", 3), (Text("Text_level"), Data.miss));
    }

    [Fact]
    public void SongEndShowsResultsKeepsHighScoreThenAdAndButtons()
    {
        PlayerPrefs.SetInt("score", 30);
        Play();
        Do("wait 5.5");
        Assert.Equal(("1:05", "00:05"), (Text("timetong"), Text("timechay")));
        Round(185);
        Assert.Equal("0", Text("Score"));
        WaitUntil(() => Data.check_over);
        Do("wait 0.1");
        Assert.Equal(new[] { "50", "1", "0", "0", "0", Data.miss + "", "50", "50" },
            new[] { "Score", "lb_p", "lb_g", "lb_gr", "lb_bad", "lb_miss", "lb_score", "lb_hscore" }.Select(Text));
        Assert.Equal(50, PlayerPrefs.GetInt("score"));
        Assert.DoesNotContain("[ad] interstitial shown", output.ToString());
        Do("wait 2");
        Assert.Contains("[ad] interstitial shown", output.ToString());
        Assert.Equal(new Vector3(0, 0), GameObject.Find("GameOVer").GetComponent<dfPanel>().RelativePosition);
        Assert.Null(GameObject.Find("Bt_choilai"));
        Do("wait 3", "click Bt_choilai");
        WaitUntil(() => Data.check_over);
        Do("wait 0.1");
        Assert.Equal(("0", "50"), (Text("lb_score"), Text("lb_hscore")));
        Assert.Equal(50, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void GameButtonsAndBackKeyLeaveTheSong()
    {
        Play();
        Do("click Bt_home");
        Assert.Equal("Select", Application.loadedLevelName);
        Play();
        Do("key Escape");
        Assert.Equal("Select", Application.loadedLevelName);
        Play();
        var song = Music.instance;
        song.nut.GetComponent<dfControl>().Click();
        Engine.Frame(0.02f);
        Assert.NotSame(song, Music.instance);
        Music.instance.nut1.GetComponent<dfControl>().Click();
        Engine.Frame(0.02f);
        Assert.Equal("Select", Application.loadedLevelName);
    }

    [Fact]
    public void RatingShrinksAfterItsTimeAndTheEffectGoes()
    {
        Play();
        Round(185);
        var perfect = GameObject.Find("perfect").GetComponent<dfLabel>();
        Do("wait 0.5");
        Assert.Equal((new Vector2(120, 40), 1), (perfect.Size, Data.check_play_hieuung));
        Assert.NotNull(GameObject.Find("hieuung(Clone)"));
        Do("wait 0.6");
        Assert.Null(GameObject.Find("hieuung(Clone)"));
        Do("wait 0.3");
        Assert.Equal((new Vector2(0, 0), 0), (perfect.Size, Data.check_play_hieuung));
    }
}
