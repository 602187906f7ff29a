using UnityEngine;
using Xunit;

public class DefaultsTests
{

    [Fact]
    public void MissingKeysKeepTheFieldDefaultsAndASavedValueWins()
    {
        Run.NewDataFolder();
        PlayerPrefs.SetInt("Speed", 25);
        Scene.Load();
        Engine.Run(1.1f);
        Scene.Click("SkipIntro");
        Assert.Equal(2, PlayerPrefs.GetInt("Sens"));
        Assert.Equal(60, PlayerPrefs.GetInt("FOV"));
        Assert.Equal(25, PlayerPrefs.GetInt("Speed"));
        Assert.Equal(60, PlayerPrefs.GetInt("Trail Time"));
        Assert.Equal(1000, PlayerPrefs.GetInt("Objects"));
        Assert.Equal(1000, PlayerPrefs.GetInt("Range"));
        Assert.Equal(10, PlayerPrefs.GetInt("Scale"));
    }
}
