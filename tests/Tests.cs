/*
 * Runs the example program's entry point with the given arguments, then matches the console text
 * it writes against a regex or checks the objects it leaves behind. Each run first clears the
 * object registry, so scene objects and assets come only from that run. Static fields such as
 * Time.timeScale, Screen.fullScreen or GUI.clicked keep their values from earlier runs.
 */
using System;
using System.IO;
using LutLight2D;
using UnityEditor;
using Xunit;

public class Tests
{
    static StringWriter Run(params string[] args)
    {
        var log = new StringWriter();
        Console.SetOut(log);
        // Without this, FindObjectsOfType and AssetDatabase would also see objects from earlier
        // runs.
        EditorApplication.Reset();
        System.Reflection.Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { args });
        return log;
    }

    [Theory]
    [InlineData("Level1 loaded.*LevelSelector loaded.*quit", "MainMenu.PlayGame", "MainMenu.LevelSelector", "MainMenu.ExitGame")]
    [InlineData("Level2 loaded", "LevelSelector.SelectLevel 2")]
    [InlineData("True.*time 0.*MainMenu loaded\n.*time 1.*time 0.*time 1.*time 0.*active False.*time 1", "PauseMenu.pause", "PauseMenu.loadMenu", "PauseMenu.pause", "PauseMenu.restart", "PauseMenu.pause", "PauseMenu.resume")]
    [InlineData("True, listener 0.5, mixer -20", "SettingsMenu.SetVolume -20", "SettingsMenu.ChangeVolume 0.5", "SettingsMenu.Fullscreen true")]
    [InlineData("Start fired\nScene Level1.*returned False", "Meta.LoadNextLevel", "Meta.DeactivateMeta", "Meta.IsActive")]
    [InlineData(@"x = 2, y = 2.*\(1, 2\).*\(0, 1\).*MainMenu loaded", "Bubble.SetSize 2", "Point.Hide", "Bubble.GetPointCount", "Point.Remove", "Bubble.GetPointCount", "Bubble.OnDeathAnimationComplete")]
    [InlineData("returned True", "Key.Hide", "Key.IsCollected")]
    [InlineData("returned False.*returned True", "Map.DeleteTile 0,0", "Map.DeleteTile 0,0", "Map.IsWall", "Map.ResetTilemap", "Map.IsWall")]
    [InlineData("z = 90.*sprite False.*returned Vector3 { x = 2, y = 3.*sprite False.*sprite True", "Vientos.RotateObject 90", "Vientos.SetVisibility false", "Torbellino.GetPosition", "Torbellino.DisableVisuals", "Torbellino.EnableVisuals")]
    [InlineData(@"> aTex\nscene.*v aTex\nval: .*Drawn  256x1: Color { r = 1, g = 0, b = 0.*r = 0.498.*Saved .*LutAsset 256x1.*\n.*LutTexture 256x1.*\n.*prefab", "inspect", "inspect aTex", "inspect Generate")]
    [InlineData(@"GradsIcon\nCreated Assets/.asset \(LutProject.*GradsTableAsset", "Assets/Create/2D/LutLight2D Asset", "Assets/Create/2D/LutLight2D Gradients Table")]
    public void ScriptShowsItsEffect(string expected, params string[] args) => Assert.Matches("(?s)" + expected, Run(args).ToString());

    [Fact]
    public void ExitMarksItsLevelDone()
    {
        Run("Meta.LoadNextLevel");
        Assert.True(LevelLoad.FindObjectsOfType<LevelLoad>()[0].acabado);
    }

    [Fact]
    public void ImportBakesAndSavesAGeneratorWithoutAssetTexture()
    {
        // Clearing the builder after the setup run leaves only what Import writes.
        var log = Run().GetStringBuilder().Clear();
        // Clears assetTex on the generator, which is found by its prefab path.
        AssetDatabase.LoadAssetAtPath<LutGenerator>("Assets/LutGenerator.prefab").assetTex = null;
        EditorApplication.Import();
        // The log must hold exactly one line: the save of the prefab.
        Assert.Equal("Saved Assets/LutGenerator.prefab: LutGenerator\n", log.ToString());
    }
}
