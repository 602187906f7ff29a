/*
 * These tests write preferences with Run.NewDataFolder and Run.Save instead of Run.Menu, so the
 * test string alone sets Lang and Intro Played. They check how Start turns saved values and
 * missing keys into the scene's state and quality level. Clicking SkipIntro or OptionsBack writes
 * the settings back, and the tests read them to see what Game held.
 */
using UnityEngine;
using Xunit;

public class StartUpTests
{

    /// <summary>
    /// The two halves join into one list; Run.Save parses each value as an int.
    /// </summary>
    const string Saved = "Intro Played=1,Lang=2,Controls=1,Sens=5,FOV=70,Sounds=0,Graphics=3,QMemory=2,Speed=12,Sky=4,Sun=2,AI=3,"
        + "Trail Time=90,Trail Color=3,Scheme=2,Objects=500,Range=700,Scale=20";

    [Fact]
    public void StartReadsTheSavedPreferencesBackIntoGame()
    {
        Run.NewDataFolder();
        Run.Save(Saved);
        Run.Start("pc");
        // With these values the startup shows no player, no sun, no intro and no menu music, and
        // quality level 3 is active.
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
        Assert.Null(GameObject.Find("Sun"));
        Assert.False(Scene.game.menuMusic.enabled);
        Assert.Null(GameObject.Find("introTree"));
        Assert.False(((Behaviour)Scene.game.GetComponent("SmoothMouseOrbit")).enabled);
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("AImenu"));
        // EndIntro writes every setting back from Game's fields.
        Run.Click("SkipIntro");
        Run.AssertSaved(Saved);
    }

    [Fact]
    public void MissingKeysKeepTheFieldDefaultsAndASavedValueWins()
    {
        Run.NewDataFolder();
        Run.Save("Speed=25");
        Run.Start();
        Run.Click("SkipIntro");
        // Only Speed was saved, so 25 wins; the other values are the defaults Start keeps for
        // missing keys.
        Run.AssertSaved("Sens=2,FOV=60,Speed=25,Trail Time=60,Objects=1000,Range=1000,Scale=10");
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(1, 1)]
    [InlineData(2, 4)]
    public void QMemoryOverridesTheSavedGraphicsUnlessItIsTwo(int qmemory, int level)
    {
        // QMemory 0 and 1 force quality levels 0 and 1; QMemory 2 keeps the saved Graphics level
        // 4.
        Run.Menu("Graphics=4,QMemory=" + qmemory);
        Assert.Equal(level, QualitySettings.GetQualityLevel());
    }

    [Theory]
    [InlineData(true, 2)]
    [InlineData(false, 0)]
    public void GyroModeFallsBackToTouchWithoutAGyroscope(bool gyroscope, int controls)
    {
        Run.NewDataFolder();
        Run.Save("Lang=1,Intro Played=1,Controls=2");
        // Scene.Load runs before the time step, so supportsGyroscope can be set before Start's
        // first 1.1 s.
        Scene.Load();
        SystemInfo.supportsGyroscope = gyroscope;
        Engine.Run(1.1f);
        Assert.Equal(gyroscope, Input.gyro.enabled);
        // OptionsBack saves Controls, which stays 2 with a gyroscope and becomes 0 without one.
        Run.Click("OptionsBack");
        Run.AssertSaved("Controls=" + controls);
    }
}
