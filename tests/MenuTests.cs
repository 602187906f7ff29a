/*
 * xUnit tests that press Game's buttons through Run and Scene.Click, then check the panels, texts,
 * fade, saved preferences and level loads that follow. Time moves only through Engine.Run and
 * Engine.Frame, 0.02 scaled seconds a frame, so each wait is a count of frames.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{

    [Fact]
    public void TheFadeMovesAlphaEachGuiPassWithinZeroToOne()
    {
        Run.Menu("");
        Game.alpha = 0.5f;
        Game.fadeDir = -1;
        // Run(1) is 50 frames with one OnGUI pass each, so falling from 0.5 to 0.3 means 0.004 a
        // pass.
        Engine.Run(1);
        Assert.Equal(0.3f, Game.alpha, 3);
        Assert.Equal(Game.alpha, GUI.color.a);
        // At that rate 100 more passes would reach -0.1, so the expected 0 shows the fade stops at
        // zero.
        Engine.Run(2);
        Assert.Equal(0, Game.alpha);
    }

    [Fact]
    public void EndIntroButtonKeepsLangRewritesTheSettingsAndShowsTheMenu()
    {
        Run.NewDataFolder();
        // Debug and Stray are expected back as 0, Lang and Sky kept, and Intro Played added.
        Run.Save("Lang=1,Debug=1,Sky=5,Stray=7");
        Run.Start();
        Assert.Equal("introTree", Scene.Panels());
        Run.Click("EndIntroButton");
        Assert.Equal("menuTree", Scene.Panels());
        Assert.NotEmpty(Scene.game.smallText.text);
        Assert.True(Game.alpha > 0.9f);
        Run.AssertSaved("Lang=1,Intro Played=1,Debug=0,Sky=5,Stray=0");
    }

    [Fact]
    public void TheTaglineIsOneOfSevenLinesInTheCurrentLanguage()
    {
        var lines = new List<HashSet<string>>();
        foreach (string lang in new[] { "Lang=1", "Lang=2" }) {
            Run.Menu(lang);
            // If the pick is uniform among seven lines, 300 clicks miss one with a chance of about
            // 7·(6/7)^300, under 1e-19.
            lines.Add(new HashSet<string>(Enumerable.Range(0, 300).Select(click => {
                Run.Click("SmallSet");
                return Scene.game.smallText.text;
            })));
            Assert.Equal(7, lines.Last().Count(line => !string.IsNullOrEmpty(line)));
        }
        Assert.Empty(lines[0].Intersect(lines[1]));
    }

    [Theory]
    [InlineData("English", 1, "Menu_Mobile")]
    [InlineData("Russian", 2, "Menu_Mobile_RU")]
    public void ALanguageIsSavedAndItsMenuLoadsAfterTheFade(string button, int lang, string level)
    {
        Run.NewDataFolder();
        Run.Start();
        Run.Click(button);
        Run.AssertSaved("Lang=" + lang);
        Assert.Equal(1, Game.fadeDir);
        // Run(1.4f) is 70 frames with no load yet; ten more bring one, since Frame loads a pending
        // level at its end.
        Engine.Run(1.4f);
        Assert.Null(Engine.level);
        Engine.Run(0.2f);
        Assert.Equal(level, Engine.level);
    }

    [Fact]
    public void MenuButtonsSwitchBetweenTheScreens()
    {
        Run.Menu("");
        Run.Click("SkipIntro");
        string[] steps = { "ModeEnter modeTree", "RelaxEnter relaxTree", "RelaxBack modeTree", "OMEnter objectariumTree",
            "OMBack modeTree", "ModeBack menuTree", "CreditsEnter creditsTree", "CreditsSwitch creditsTree",
            "CreditsBack menuTree", "OptionsEnter optionsTree" };
        // Panels joins every active Tree, so each equality also proves the previous panel is
        // hidden.
        foreach (string[] step in steps.Select(step => step.Split(' '))) {
            Run.Click(step[0]);
            Assert.Equal(step[1], Scene.Panels());
        }
    }

    [Fact]
    public void RelaxSchemeStepsByOneAndRelaxBackSavesIt()
    {
        Run.Menu("");
        Run.Click("RelaxRight", "RelaxBack");
        Run.AssertSaved("Scheme=2");
        Run.Click("RelaxLeft", "RelaxLeft", "RelaxBack");
        Run.AssertSaved("Scheme=0");
    }

    [Fact]
    public void ObjectariumSettingsStepAndOMBackSavesThem()
    {
        Run.Menu("");
        Run.Click("ObjectsRight", "ObjectsRight", "ObjectsLeft", "RangeLeft", "RangeLeft", "RangeRight", "ScaleRight", "ScaleRight", "ScaleLeft", "OMBack");
        Run.AssertSaved("Objects=1050,Range=975,Scale=15");
    }

    [Fact]
    public void TheGeneratorSpawnsTaggedClonesAtItEveryHalfSecond()
    {
        Run.NewDataFolder();
        Scene.Load();
        // No frame has run since Build, so no Update or resumed coroutine has yet read the
        // generator's position.
        GameObject.Find("Generator").transform.position = new Vector3(1, 2, 3);
        Engine.Run(3.1f);
        GameObject[] spawned = GameObject.FindGameObjectsWithTag("AImenu");
        Assert.Equal(5, spawned.Length);
        // Instantiate names a copy after its original with (Clone) added, and copies the
        // original's tag.
        Assert.All(spawned, clone => Assert.Equal("AImenu(Clone) 3", clone.name + " " + clone.transform.position.z));
        Assert.NotEqual(spawned[0].transform.localEulerAngles.x, spawned[1].transform.localEulerAngles.x);
    }

    [Fact]
    public void EachCreditsLinkOpensItsOwnAddress()
    {
        Run.Menu("");
        var opened = new HashSet<string>();
        for (int link = 1; link <= 8; link++) {
            // Engine.url keeps only the last address, so it is read after each click.
            Run.Click("c" + link);
            Assert.StartsWith("http", Engine.url);
            opened.Add(Engine.url);
        }
        Assert.Equal(8, opened.Count);
    }
}
