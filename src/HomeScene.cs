/*
 * Drives the home scene: it builds the store rating link on start, quits on Escape, and on a scene
 * request starts a fade, waits for the loading image to turn opaque, records scene state in
 * GlobalValues and then loads Gallery asynchronously. The requested name only decides what is
 * recorded; Gallery is the scene that loads either way.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class HomeScene : MonoBehaviour
{
    public Transform Loading_Image;
    public Sprite blank_sprite;
    void Start()
    {

        GlobalValues.RateUSLink = "https://play.google.com/store/apps/details?id=" + Application.identifier;
    }

    public void RemoveAdsSuccess()
    {
        Debug.Log("Done");
        GlobalValues.removeAds = 1;
    }


    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
            Application.Quit();

    }


    public void LoadScene(string scene)
    {

        GameObject.FindWithTag("FadingController").GetComponent<FadingController>().ViewScene2();
		StartCoroutine (Waiting_LoadScene (scene));

    }
    private IEnumerator Waiting_LoadScene(string scene)
    {
        // Blocks until the fade has made the loading image fully opaque, so the switch happens
        // behind it; if the alpha never reaches 1 the load never starts.
        yield return new WaitUntil(() => Loading_Image.GetComponent<Image>().color.a >= 1);

        if (scene.Equals("Blank"))
        {
            GlobalValues.previousScene = "Blank";
            GlobalValues.LoadedSpriteName = "blank";
            GlobalValues.currentImage = blank_sprite;
        }
        else
        {
            GlobalValues.previousScene = "Gallery";
        }

 
        StartCoroutine(LoadYourAsyncSceneGallery());

    }
	IEnumerator LoadYourAsyncSceneGallery()     
	{   
		// The Application loads the Scene in the background at the same time as the current Scene.
        yield return new WaitForEndOfFrame();
		AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("Gallery");

		//Wait until the last operation fully loads to return anything
		while (!asyncLoad.isDone)
		{
			yield return asyncLoad;
		}
			
		asyncLoad.allowSceneActivation = true;
	}

}
