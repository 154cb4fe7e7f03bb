/*
 * Checks the rules that the jobs rest on, using JobsTests' helpers and the same shared statics.
 * Level, coins and flags keep whatever earlier tests left, so a test that depends on the unlock
 * flags zeroes them first. Scene changes are checked by stepping once more after the click,
 * because a new scene is built only at the end of a step.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static JobsTests;

// The rules that the jobs rest on.
public class RulesTests
{
    /// <summary>
    /// Three kills win the round, 0.6 s lets the win panel and its Next button appear, and 550,300
    /// is GameMenu's Button3Pos.
    /// </summary>
    static void WinAndClickNext(int level)
    {
        Play(level);
        Dead.WinWin += 3;
        Wait(0.6f);
        Engine.Click(550, 300);
        Engine.Step(Frame);
    }

    [Fact]
    public void NextAdvancesExactlyOneLevel()
    {
        WinAndClickNext(1);
        Assert.Equal(2, Menu1.levelgo);
        Assert.Equal("preload", Application.loadedLevelName);
        // The new scene is built at the end of the previous step, so Level1.Start runs only on
        // this one.
        Engine.Step(Frame);
        Assert.Equal(2, Level1.level);
    }

    [Fact]
    public void LevelFortyUnlocksNothingAndNextLeadsToChooseMenu()
    {
        // Every flag is zeroed by reflection, since earlier tests may have unlocked levels.
        foreach (var f in typeof(LoadStage).GetFields().Where(f => f.IsStatic)) f.SetValue(null, 0);
        WinAndClickNext(40);
        Assert.DoesNotContain(typeof(LoadStage).GetFields().Where(f => f.IsStatic), f => (int)f.GetValue(null) != 0);
        Assert.Equal(41, Menu1.levelgo);
        Assert.Equal("ChooseMenu", Application.loadedLevelName);
    }

    [Fact]
    public void RetryPlaysTheSameLevelWithTheFlagsReset()
    {
        Play(3);
        Dead.DeadOk = true;
        Wait(0.6f);
        // 400,300 is GameMenu's Button2Pos, which this test expects to reload the round.
        Engine.Click(400, 300);
        Engine.Step(Frame);
        Assert.Equal("preload", Application.loadedLevelName);
        Engine.Step(Frame);
        Assert.Equal(3, Level1.level);
        Assert.False(Dead.DeadOk || Dead.Win || Hbar.TimeOver || GameButton.PauseOk || ShockCam.ShotShock);
        Assert.Equal(0, Bar.progress);
    }

    [Fact]
    public void NoPauseOnceTheRoundIsOver()
    {
        Play();
        Dead.WinWin += 3;
        Engine.Step(Frame);
        Engine.Key("escape");
        Engine.Step(Frame);
        Assert.False(GameButton.PauseOk);
        Play();
        Dead.DeadOk = true;
        Engine.Touch(50, 370);
        Wait(0.2f);
        Engine.Lift();
        Engine.Step(Frame);
        Assert.False(GameButton.PauseOk);
        Assert.False(Heard("sound pause"));
    }

    [Fact]
    public void BarHoldsBeforeTheCountdownEndsAndWhilePaused()
    {
        Load("preload");
        // At 2.9 s the countdown is still running, so the bar has not moved.
        Wait(2.9f);
        Assert.Equal(0, Bar.progress);
        Wait(0.5f);
        Engine.Key("escape");
        Engine.Step(Frame);
        float held = Bar.progress;
        Wait(1);
        Assert.Equal(held, Bar.progress);
    }

    [Fact]
    public void ClickInScreenPixelsHitsTheScaledButton()
    {
        // The screen is twice 800x480, so the expected button is the title test's 300,260,200,80
        // doubled, and the click at 800,600 falls inside x 600 to 1000 and y 520 to 680.
        Load("title", 1600, 960);
        Engine.Step(Frame);
        Assert.True(Drew("button \"GO!!!\" 600,520,400,160"));
        Engine.Click(800, 600);
        Engine.Step(Frame);
        Assert.Equal("sdsda2", Application.loadedLevelName);
    }

    [Fact]
    public void BarLandingOnHalfAndOnFull()
    {
        Load("preload");
        while (Bar.progress < 0.5f) Engine.Step(0.5f);
        Assert.Equal(0.5f, Bar.progress);
        Assert.True(Drew("texture barEmpty2"));
        while (Bar.progress < 1 && !Hbar.TimeOver) Engine.Step(0.5f);
        Engine.Step(0.5f);
        Assert.Equal(1, Bar.progress);
        Assert.True(Hbar.TimeOver);
        Assert.True(Heard("shown TimeOverPanel"));
        Assert.True(Drew("\"Menu\"") && Drew("\"Retry\""));
    }
}
