using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StartUpTests
{

    [Fact]
    public void StartReadsTheSavedPreferencesBackIntoGame()
    {
        var saved = new Dictionary<string, int> {
            { "Intro Played", 1 }, { "Lang", 2 }, { "Controls", 1 }, { "Sens", 5 }, { "FOV", 70 }, { "Sounds", 0 },
            { "Graphics", 3 }, { "QMemory", 2 }, { "Speed", 12 }, { "Sky", 4 }, { "Sun", 2 }, { "AI", 3 },
            { "Trail Time", 90 }, { "Trail Color", 3 }, { "Scheme", 2 }, { "Objects", 500 }, { "Range", 700 }, { "Scale", 20 } };
        Run.NewDataFolder();
        foreach (var pref in saved) {
            PlayerPrefs.SetInt(pref.Key, pref.Value);
        }
        Scene.Load();
        Engine.Run(1.1f);
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
        Assert.Null(GameObject.Find("Sun"));
        Assert.False(Scene.game.menuMusic.enabled);
        Assert.Null(GameObject.Find("introTree"));
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("AImenu"));
        // EndIntro writes every setting back from Game's fields.
        Scene.Click("SkipIntro");
        foreach (var pref in saved) {
            Assert.Equal(pref.Value, PlayerPrefs.GetInt(pref.Key));
        }
    }
}
