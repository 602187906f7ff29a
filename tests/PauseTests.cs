/*
 * Each test starts a fresh scene with Run.Menu, so preferences begin from a new, empty data
 * folder. It then clicks pause-menu buttons by method name, steps Engine time and checks objects,
 * time scale, input, textures and files. Cubes counts the trail cubes at two moments, so an equal
 * count shows that nothing was added or removed in between.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PauseTests
{

    /// <summary>
    /// Counts every object tagged "Trailer"; the tests compare two counts rather than expecting a
    /// fixed number.
    /// </summary>
    static int Cubes()
    {
        return GameObject.FindGameObjectsWithTag("Trailer").Length;
    }

    [Fact]
    public void ObjectTrailDropsTurningCubesUntilThePauseAndClearCubesRemovesThem()
    {
        // The empty saved string leaves only Lang=1 and Intro Played=1 saved; "life" goes to
        // Scene.Load as a scene word.
        Run.Menu("", "life");
        Scene.game.creator.transform.position = new Vector3(4, 5, 6);
        Run.Click("ObjectTrail");
        // After 1.1 s of trailing from (4, 5, 6), four cubes are expected: each at z 6, x scale in
        // [1, 2], zero red and carrying a Rotator.
        Engine.Run(1.1f);
        GameObject[] cubes = GameObject.FindGameObjectsWithTag("Trailer");
        Assert.Equal(4, cubes.Length);
        foreach (GameObject cube in cubes) {
            Assert.Equal(6, cube.transform.position.z);
            Assert.InRange(cube.transform.localScale.x, 1f, 2f);
            Assert.Equal(0, cube.renderer.material.color.r);
            Assert.NotNull(cube.GetComponent("Rotator"));
        }
        // The count is taken after half a second of pause, and a further full second must leave it
        // unchanged.
        Scene.game.pauseTree.active = true;
        Engine.Run(0.5f);
        int paused = Cubes();
        Engine.Run(1);
        Assert.Equal(paused, Cubes());
        Run.Click("ClearCubes");
        Assert.Equal(0, Cubes());
    }

    [Fact]
    public void LifeDeleteRemovesNothingWhilePausedAndStopsAtTwoCubes()
    {
        Run.Menu("Trail Time=1");
        Run.Click("ObjectTrail");
        Engine.Run(2);
        Scene.game.pauseTree.active = true;
        Engine.Run(0.3f);
        int paused = Cubes();
        // LifeDelete is clicked while paused, so the cube count must stay the same for 2 s; only
        // after unpausing does it fall to two.
        Run.Click("LifeDelete");
        Engine.Run(2);
        Assert.Equal(paused, Cubes());
        Scene.game.pauseTree.active = false;
        Engine.Run(3);
        Assert.Equal(2, Cubes());
    }

    [Fact]
    public void ClearTrailRestartsTheTrailOfTheChosenColour()
    {
        // With Trail Color=3, only the Green trail takes the saved Trail Time of 90; White, Red,
        // Blue and Rainbow stay at 60.
        Run.Menu("Trail Color=3,Trail Time=90");
        Run.Click("ClearTrail");
        foreach (string color in new[] { "White", "Red", "Green", "Blue", "Rainbow" }) {
            Assert.Equal(color == "Green" ? 90 : 60, ((TrailRenderer)GameObject.FindGameObjectWithTag(color).GetComponent(typeof(TrailRenderer))).time);
        }
    }

    [Fact]
    public void ContinueHidesThePauseAndRestoresTimeGyroAndCursor()
    {
        Run.Menu("Controls=2", "pc");
        Scene.game.pauseTree.active = true;
        Time.timeScale = 0;
        Input.gyro.enabled = false;
        // Continue is expected to undo each of the three paused settings made just above and to
        // lock the cursor.
        Run.Click("Continue");
        Assert.False(Scene.game.pauseTree.active);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Input.gyro.enabled);
        Assert.True(Screen.lockCursor);
    }

    [Fact]
    public void BackToMenuRemovesInputFadesToBlackAndLoadsTheMenu()
    {
        Run.Menu("Sounds=1,Controls=2", "pc", "life");
        Time.timeScale = 0;
        Screen.lockCursor = true;
        // Right after the click, ModeEnter is no longer heard, the orbit component is gone and the
        // fade texture is black.
        Run.Click("BackToMenu");
        Assert.False(Scene.Click("ModeEnter"));
        Assert.Null(Scene.game.GetComponent("SmoothMouseOrbit"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Screen.lockCursor);
        Assert.False(Input.gyro.enabled);
        Assert.Same(Scene.game.blackTexture, Scene.game.fadeTexture);
        // At 1 s the game's audio is near half volume while the menu music is at full; by 4 s the
        // menu level is loaded.
        Engine.Run(1);
        Assert.InRange(Scene.game.audio.volume, 0.4f, 0.6f);
        Assert.Equal(1, Scene.game.menuMusic.volume);
        Engine.Run(3);
        Assert.Equal("Menu_Mobile", Engine.level);
    }

    [Fact]
    public void SaveshotWritesTheImageShowsTheNoticeThenPausesAgain()
    {
        // The folder returned by Menu is the data folder, where the screenshot file is expected.
        string folder = Run.Menu("", "pc");
        Behaviour orbit = (Behaviour)Scene.game.GetComponent("SmoothMouseOrbit");
        Scene.game.pauseTree.active = true;
        Time.timeScale = 0;
        Run.Click("Saveshot");
        Assert.False(Scene.game.pauseTree.active);
        Assert.False(orbit.enabled);
        string text = Scene.game.screenshotString.text;
        Assert.StartsWith("Saved as: " + folder + "\n \n", text);
        // The file name is the text after the last newline, as in "Saved as: <folder>\n
        // \nSave_AB-12.png" giving "Save_AB-12.png".
        string name = text.Substring(text.LastIndexOf('\n') + 1);
        Assert.Matches("^Save_[A-Z0-9-]+\\.png$", name);
        Assert.True(File.Exists(Path.Combine(folder, name)));
        // The notice is hidden at 0.4 s, shown by 0.6 s and gone by 2.6 s. At that point the pause
        // menu, the orbit and a time scale of 0 are restored.
        Engine.Run(0.4f);
        Assert.False(Scene.game.screenTree.active);
        Engine.Run(0.2f);
        Assert.True(Scene.game.screenTree.active);
        Engine.Run(2);
        Assert.False(Scene.game.screenTree.active);
        Assert.True(Scene.game.pauseTree.active);
        Assert.True(orbit.enabled);
        Assert.Equal(0, Time.timeScale);
    }
}
