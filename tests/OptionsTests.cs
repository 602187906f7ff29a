/*
 * xUnit tests of the options buttons: stepping each setting, saving on OptionsBack, the quality
 * level and its reload, the trail colour change and the debug flag. Results are read through
 * Run.AssertSaved, Scene.Panels, Engine.level and QualitySettings.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class OptionsTests
{

    [Fact]
    public void OptionsStepAndOptionsBackSavesThemAndGoesBackToTheMenu()
    {
        Run.Menu("");
        // Each setting gets one net step, left or right, and OptionsRight and OptionsLeft cancel;
        // Trail Color is saved as 1 without being pressed.
        Run.Click("OptionsEnter", "ControlsRight", "SensRight", "SensRight", "SensLeft", "FOVRight", "FOVRight", "FOVLeft",
            "SpeedLeft", "SpeedLeft", "SpeedRight", "SoundRight", "SkyRight", "SkyRight", "SkyLeft", "SunRight", "SunRight", "SunLeft",
            "AIRight", "AIRight", "AILeft", "TrailRight", "TrailRight", "TrailLeft", "OptionsRight", "OptionsLeft", "OptionsBack");
        Run.AssertSaved("Controls=1,Sens=3,FOV=61,Speed=9,Sounds=1,Sky=2,Sun=1,AI=1,Trail Time=90,Trail Color=1");
        Assert.Equal("menuTree", Scene.Panels());
        Assert.Null(Engine.level);
    }

    [Fact]
    public void OptionsBackWithANewQualityLevelSavesItAndReloads()
    {
        Run.Menu("");
        Run.Click("OptionsEnter", "GraphicsRight", "OptionsBack");
        Run.AssertSaved("Graphics=1,QMemory=2");
        // LoadLevel by index stores the number as text, so level 0 shows as "0".
        Assert.Equal("0", Engine.level);
        Engine.Run(1.1f);
        Assert.Equal(1, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void GraphicsSetPullsTheLevelBackIntoRangeAndAppliesIt()
    {
        Run.Menu("");
        // The expected 4 fits a top of 5: from 1, five steps right give 6, Set pulls it to 5, one
        // step left gives 4.
        Run.Click("GraphicsLeft", "GraphicsSet", "GraphicsRight", "GraphicsSet");
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Run.Click("GraphicsRight", "GraphicsRight", "GraphicsRight", "GraphicsRight", "GraphicsRight", "GraphicsSet", "GraphicsLeft", "GraphicsSet");
        Assert.Equal(4, QualitySettings.GetQualityLevel());
    }

    [Theory]
    [InlineData("TrailColorRight", 2)]
    [InlineData("TrailColorLeft", 0)]
    public void ATrailColourChangeBlocksInputWhileTheViewNarrowsAndClearsTheDecoration(string button, int color)
    {
        Run.Menu("");
        Engine.Run(1);
        GameObject[] before = GameObject.FindGameObjectsWithTag("AImenu");
        Assert.NotEmpty(before);
        Run.Click(button);
        // Scene.Click returns false while no active EVENTSYSTEM is found, so input is off now.
        Assert.False(Scene.Click("ModeEnter"));
        float narrowest = 60;
        for (int frame = 0; frame < 30; frame++) {
            Engine.Frame();
            narrowest = Math.Min(narrowest, Scene.game.camera.fieldOfView);
        }
        Assert.True(narrowest <= 8);
        Assert.Equal(60, Scene.game.camera.fieldOfView);
        // Intersect compares the objects themselves, so newer clones may exist, but none from
        // before.
        Assert.Empty(GameObject.FindGameObjectsWithTag("AImenu").Intersect(before));
        Run.Click("OptionsBack");
        Run.AssertSaved("Trail Color=" + color);
    }

    [Fact]
    public void DebugSwitchFlipsAndSavesTheFlagThatDebugGetReadsBack()
    {
        Run.Menu("");
        Run.Click("DebugSwitch");
        Run.AssertSaved("Debug=1");
        // Save rewrites the stored flag behind the game, so DebugSet saving 0 shows that DebugGet
        // read the file rather than keeping 1.
        Run.Save("Debug=0");
        Run.Click("DebugGet", "DebugSet");
        Run.AssertSaved("Debug=0");
        Run.Click("DebugSwitch");
        Run.AssertSaved("Debug=1");
    }
}
