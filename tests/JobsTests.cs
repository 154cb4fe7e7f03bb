/*
 * Plays each job of the game through Scenes and Engine.Step, then checks the drawn lines, the
 * heard lines and the game's static flags. Load sets the screen size, builds a scene and clears
 * Heard, so assertions see only what follows. Wait turns seconds into 0.05 s frames, and Play sets
 * the level, loads the round and waits past its countdown. Engine state, PlayerPrefs and the
 * game's flags are statics shared by every test, so parallel runs are turned off and each test
 * loads a scene before it steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of the game, played through the example's scenes and the engine stand-in's frames.
public class JobsTests
{
    public const float Frame = 0.05f;

    public static void Load(string scene, int width = 800, int height = 480)
    {
        Screen.width = width; Screen.height = height;
        Engine.Scenes = Scenes.Build;
        Engine.Load(scene);
        Engine.Heard.Clear();
    }

    /// <summary>
    /// Rounding keeps a quotient such as 2.9999 from losing a frame: 3.1 s gives 62 frames and 0.9
    /// s gives 18.
    /// </summary>
    public static void Wait(float seconds) { for (int i = 0; i < System.Math.Round(seconds / Frame); i++) Engine.Step(Frame); }

    // The round scene at the given level, past its countdown.
    public static void Play(int level = 1)
    {
        Menu1.levelgo = level;
        Load("preload");
        // 3.1 s is past the end of the countdown, which the Countdown test places between 2.1 s
        // and 3.1 s.
        Wait(3.1f);
        Engine.Heard.Clear();
    }

    /// <summary>
    /// This is a substring test, so "countdown" matches either countdown texture, while "texture
    /// barEmpty " with its trailing space leaves out barEmpty2.
    /// </summary>
    public static bool Drew(string what) { return Engine.Drawn.Any(d => d.Contains(what)); }
    public static bool Heard(string what) { return Engine.Heard.Contains(what); }
    public static Hbar Bar { get { return GameObject.Find("Game").GetComponent<Hbar>(); } }

    [Fact]
    public void Countdown()
    {
        Load("preload");
        Wait(0.9f);
        Assert.False(Drew("countdown"));
        Wait(0.2f);
        // 336,176 is Scenes' Button1Pos of 400,240 less half of the 128 by 128 size.
        Assert.True(Drew("texture countdown3 336,176,128,128"));
        Assert.True(Heard("sound collect"));
        Wait(1);
        Assert.True(Drew("texture countdown2"));
        Assert.False(GameStart.StartCanGo2);
        Wait(1);
        Assert.True(GameStart.StartCanGo2);
        Assert.False(Drew("countdown"));
    }

    [Fact]
    public void TimeBar()
    {
        Play();
        Wait(1);
        Assert.InRange(Bar.progress, 0.2f, 0.3f);
        Assert.True(Drew("texture barEmpty 780,70,-300,20"));
        Wait(1.2f);
        Assert.True(Drew("texture barEmpty2"));
        Assert.False(Drew("texture barEmpty "));
    }

    [Fact]
    public void TimeOver()
    {
        Play();
        Wait(4.1f);
        Assert.True(Hbar.TimeOver);
        Assert.True(Heard("shown TimeOverPanel"));
        Assert.True(Heard("sound crack"));
        Assert.True(Heard("animation Time on AttackButton"));
        Assert.True(Drew("\"Menu\"") && Drew("\"Retry\""));
        Assert.False(Drew("\"Time\""));
    }

    [Fact]
    public void Win()
    {
        LoadStage.level2go = 0;
        Play();
        // Three kills, one for each Enemy object that Round builds.
        Money.Moneys = 7;
        Dead.WinWin += 3;
        Engine.Step(Frame);
        Assert.True(Dead.Win);
        Assert.Equal(3, Dead.WinPoint);
        Assert.True(Heard("hidden AttackButton"));
        Assert.Equal(1, LoadStage.level2go);
        Assert.Equal(7, PlayerPrefs.GetInt("Moneys"));
        Assert.False(Heard("shown WinPanel"));
        Wait(0.5f);
        Assert.Equal(new[] { "hidden AttackButton", "shown WinPanel", "sound crack", "sound win" }, Engine.Heard);
        Assert.True(Drew("\"Next\""));
    }

    [Fact]
    public void Death()
    {
        Play();
        Dead.DeadOk = true;
        Wait(0.1f);
        Assert.True(Heard("sound dead"));
        Assert.NotEqual(0, GameObject.Find("Camera").transform.position.x);
        Wait(0.5f);
        Assert.True(Heard("shown LosePanel"));
        Assert.True(Heard("sound fail"));
        // By 0.6 s the 0.5 s ShockTime has run out, and ShockCam has put the camera back where it
        // was.
        Assert.Equal(0, GameObject.Find("Camera").transform.position.x);
        Wait(0.2f);
        Assert.Equal(0, GameObject.Find("LosePanel").transform.localScale.y);
        Assert.True(Drew("\"Menu\"") && Drew("\"Retry\""));
    }

    [Fact]
    public void AttackButton()
    {
        Play();
        // 100,400 lies outside the attack pad, which spans x 640 to 740 and y 48 to 148 at
        // 800x480.
        Engine.Touch(100, 400);
        Engine.Step(Frame);
        Assert.False(Attack.AOk);
        Engine.Touch(660, 50);
        Engine.Step(Frame);
        Assert.True(Attack.AOk && Attack.ATOk);
        // Lift marks the touch Ended; the next step still shows it to the scripts and then drops
        // it.
        Engine.Lift();
        Engine.Step(Frame);
        Assert.False(Attack.AOk || Attack.ATOk);
    }

    [Fact]
    public void PauseAndResume()
    {
        Play();
        Engine.Key("escape");
        Wait(0.1f);
        Assert.True(GameButton.PauseOk);
        Assert.Equal(new[] { "sound pause", "shown PausePanel", "collider of Man off" }, Engine.Heard);
        Engine.Click(400, 180);
        Wait(0.1f);
        Assert.False(GameButton.PauseOk);
        Assert.True(Heard("hidden PausePanel") && Heard("collider of Man on"));
        Engine.Heard.Clear();
        // 50,370 is inside the pad on PauseButton; the touch stays held for 0.5 s, Stationary
        // after its first frame, yet only one pause sound is heard.
        Engine.Touch(50, 370);
        Wait(0.5f);
        Assert.True(GameButton.PauseOk);
        Assert.Single(Engine.Heard, "sound pause");
        // Engine.Load does not clear touches, so the held touch is lifted here to keep it out of
        // the next test.
        Engine.Lift();
        Engine.Step(Frame);
    }

    [Fact]
    public void RoundMenu()
    {
        PlayerPrefs.SetInt("Moneys", 5);
        Play();
        Assert.True(Drew("button \"5\" 690,10,100,40") && Drew("button \"Time\""));
        Engine.Key("escape");
        Engine.Step(Frame);
        Engine.Click(250, 300);
        Engine.Step(Frame);
        Assert.Equal("Shop", Application.loadedLevelName);
    }

    [Fact]
    public void TitleScreen()
    {
        PlayerPrefs.SetInt("Moneys", 9);
        Load("title");
        Engine.Step(Frame);
        // 300,260 is Button1Pos 400,300 less half of the 200 by 80 size, so the click at 400,300
        // hits its centre.
        Assert.True(Drew("button \"GO!!!\" 300,260,200,80") && Drew("button \"9\""));
        Engine.Click(400, 300);
        Engine.Step(Frame);
        Assert.Equal("sdsda2", Application.loadedLevelName);
    }

    [Fact]
    public void FadeIn()
    {
        Load("preload");
        Engine.Step(Frame);
        // Drawn is sorted by falling depth, so its last entry is the one with the lowest depth,
        // and the fade is expected there, covering the whole 800x480 screen.
        Assert.StartsWith("texture fade 0,0,800,480 alpha 0.99", Engine.Drawn.Last());
        Wait(3.4f);
        Assert.EndsWith("alpha 0", Engine.Drawn.Last());
    }
}
