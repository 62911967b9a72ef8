// Plays the engine's part for the Home scene, which is not written, and is the start.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Builds the Home scene by hand. The Image made here serves twice: it is the
    /// FadingController's Loading_Image, and its Transform becomes HomeScene.Loading_Image, so both
    /// refer to one loading image.
    /// </summary>
    public static HomeScene Home(string identifier)
    {
        Application.identifier = identifier;
        Image loading = new GameObject().AddComponent<Image>();
        new GameObject { tag = "FadingController" }.AddComponent<FadingController>().Loading_Image = loading;
        HomeScene home = new GameObject().AddComponent<HomeScene>();
        // Every GameObject constructor adds a Transform first, so this lookup finds that
        // Transform.
        home.Loading_Image = loading.GetComponent<Transform>();
        home.blank_sprite = new Sprite();
        return home;
    }

    public static void Main(string[] args)
    {
        // args[0] is the bundle identifier and each later argument is a button; with no arguments
        // args[0] throws IndexOutOfRangeException.
        HomeScene home = Home(args[0]);
        // This first frame runs Start on every behaviour before any button is pressed.
        MonoBehaviour.Frame();
        foreach (string button in args.Skip(1))
        {
            // The scene count taken before the press lets the loop below stop as soon as the press
            // has led to a scene load.
            int loads = SceneManager.loaded.Count;
            if (button == "back")
                Input.held.Add(KeyCode.Escape);
            else
                home.LoadScene(button);
            // Each button gets at most 60 frames, ending early on a new load or a quit; Escape is
            // cleared after every frame, so it counts as held for one frame only.
            for (int frame = 0; frame < 60 && loads == SceneManager.loaded.Count && !Application.hasQuit; frame++)
            {
                MonoBehaviour.Frame();
                Input.held.Clear();
            }
        }
        Console.WriteLine($@"scene: {SceneManager.loaded.LastOrDefault() ?? "none"}
previousScene: {GlobalValues.previousScene}
LoadedSpriteName: {GlobalValues.LoadedSpriteName}
blank canvas: {GlobalValues.currentImage == home.blank_sprite}
RateUSLink: {GlobalValues.RateUSLink}
removeAds: {GlobalValues.removeAds}
quit: {Application.hasQuit}");
    }
}
