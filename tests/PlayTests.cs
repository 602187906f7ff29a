/*
 * Each test starts from Run.Menu, clicks one menu button, reads back saved preferences and steps
 * Engine time. This shows when Engine.level changes and how the music and fade behave before the
 * load.
 */
using UnityEngine;
using Xunit;

public class PlayTests
{

    [Fact]
    public void PlayClassicRemovesInputFadesTheMusicOutThenLoadsClassic()
    {
        Run.Menu("Sounds=1");
        Run.Click("PlayClassic");
        Assert.False(Scene.Click("ModeEnter"));
        // The music is about half faded at 1 s; the level is still unloaded at 3.3 s and is
        // Classic by 3.8 s.
        Assert.Equal(1, Game.fadeDir);
        Engine.Run(1);
        Assert.InRange(Scene.game.menuMusic.volume, 0.4f, 0.6f);
        Engine.Run(2.3f);
        Assert.Null(Engine.level);
        Engine.Run(0.5f);
        Assert.Equal("Classic", Engine.level);
    }

    [Theory]
    [InlineData("", 1, "Life")]
    [InlineData("Lang=2,Scheme=2", 2, "Black_RU")]
    public void PlayLifeSavesTheSchemeAndLoadsItsSceneWhiteForSchemeOne(string saved, int scheme, string level)
    {
        Run.Menu(saved);
        Run.Click("PlayLife");
        Run.AssertSaved("Scheme=" + scheme);
        Assert.Equal(scheme == 1, Scene.game.fadeTexture == Scene.game.whiteTexture);
        Engine.Run(3.1f);
        Assert.Equal(level, Engine.level);
    }

    [Fact]
    public void PlayObjectariumSavesItsSettingsAndLoadsObjectariumWithTheMusicOff()
    {
        Run.Menu("");
        Run.Click("PlayObjectarium");
        Run.AssertSaved("Objects=1000,Range=1000,Scale=10");
        // The level is still unloaded at 2.9 s and loaded by 3.1 s, while the menu music stays at
        // full volume.
        Engine.Run(2.9f);
        Assert.Null(Engine.level);
        Assert.Equal(1, Scene.game.menuMusic.volume);
        Engine.Run(0.2f);
        Assert.Equal("Objectarium", Engine.level);
    }

    [Fact]
    public void ExitGameQuits()
    {
        Run.Menu("");
        Run.Click("ExitGame");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ResetSettingsDeletesEveryKeyAndReloadsIntoTheIntro()
    {
        Run.Menu("FOV=90");
        Run.Click("ResetSettings");
        // The level "0" is loaded at once; the deleted keys read back as 0 because
        // PlayerPrefs.GetInt defaults to 0.
        Assert.Equal("0", Engine.level);
        Run.AssertSaved("FOV=0,Intro Played=0,Lang=0");
        Engine.Run(1.1f);
        Assert.Equal("introTree", Scene.Panels());
    }
}
