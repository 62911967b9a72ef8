/*
 * Drives HomeScene through Program.Home and stub engine frames, then checks what the scene leaves
 * in GlobalValues, SceneManager.loaded and Application.hasQuit. Each test builds a fresh scene and
 * runs one Frame so that Start runs. It then presses a button, holds Escape or reports a purchase.
 * The static constructor clears saved preferences once, and the instance constructor resets shared
 * static state before every test.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class HomeSceneTests
{
    static HomeSceneTests()
    {
        // A static constructor runs before the first test instance, so any stored removeAds is
        // gone before anything reads it.
        File.Delete(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
    }

    public HomeSceneTests()
    {
        // The scene list, the loaded-scene list and GlobalValues are static and would otherwise
        // carry over from the previous test.
        GameObject.scene.Clear();
        SceneManager.loaded.Clear();
        GlobalValues.previousScene = "HomeScene";
        GlobalValues.LoadedSpriteName = "0";
    }

    [Fact]
    public void StartBuildsRateUsLinkFromBundleId()
    {
        Program.Home("com.example.start");
        MonoBehaviour.Frame();
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.start", GlobalValues.RateUSLink);
    }

    [Theory]
    [InlineData("Blank", "Blank", "blank", true)]
    [InlineData("Gallery", "Gallery", "0", false)]
    public void LoadSceneSetsValuesThenLoadsGalleryOnceFaded(string button, string previous, string sprite, bool blank)
    {
        HomeScene home = Program.Home("com.example.paint");
        MonoBehaviour.Frame();
        home.LoadScene(button);
        MonoBehaviour.Frame();
        // One frame after the press, nothing has loaded yet and previousScene is unchanged; the
        // ten frames below leave time for the fade.
        Assert.Empty(SceneManager.loaded);
        Assert.Equal("HomeScene", GlobalValues.previousScene);
        for (int frame = 0; frame < 10; frame++)
            MonoBehaviour.Frame();
        Assert.Equal(new[] { "Gallery" }, SceneManager.loaded);
        Assert.Equal(previous, GlobalValues.previousScene);
        Assert.Equal(sprite, GlobalValues.LoadedSpriteName);
        // Both sides are the same Sprite object only when the Blank button was pressed.
        Assert.Equal(blank, GlobalValues.currentImage == home.blank_sprite);
    }

    [Fact]
    public void EscapeHeldQuits()
    {
        Program.Home("com.example.paint");
        MonoBehaviour.Frame();
        Assert.False(Application.hasQuit);
        Input.held.Add(KeyCode.Escape);
        MonoBehaviour.Frame();
        Input.held.Clear();
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void RemoveAdsSuccessSavesRemoveAdsForTheNextRun()
    {
        HomeScene home = Program.Home("com.example.paint");
        Assert.Equal(0, GlobalValues.removeAds);
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        home.RemoveAdsSuccess();
        Assert.Equal("Done", log.ToString().Trim());
        Assert.Equal(1, GlobalValues.removeAds);
        // This runs the example program in its own process with no buttons, so the removeAds value
        // it prints comes from what it reads at start and not from this process's statics.
        Process run = Process.Start(new ProcessStartInfo("dotnet", "example.dll com.example.paint") { RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory });
        Assert.Contains("removeAds: 1", run.StandardOutput.ReadToEnd());
    }
}
