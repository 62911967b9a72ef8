/*
 * Holds static fields that every scene reads and writes to share state: ad flags and IDs, brush
 * and image selection, undo and redo history, scene names and links. Plain fields last only for
 * the current run and reset on restart. LastScrollIndex and removeAds are kept in PlayerPrefs and
 * survive restarts. Because everything is static, a value set in one scene, such as previousScene
 * or currentImage set by HomeScene, is still there after the next scene loads.
 */
using System.Collections;
using UnityEngine;
using System;
/// <summary>
/// using this class for global values
/// </summary>
public class GlobalValues
{

    #region Gallery Values
    public static bool Is_getting_oFF;

    public static int remainingCompletions;

    /// <summary>
    /// Reads PlayerPrefs on every access and returns 0 when the key was never written; the setter
    /// does not call Save, so the value reaches disk only when PlayerPrefs is saved later.
    /// </summary>
    public static int LastScrollIndex
    {
        get { return PlayerPrefs.GetInt("LastScrollIndex", 0); }
        set { PlayerPrefs.SetInt("LastScrollIndex", value); }
    }

    #endregion

    public static Texture2D EditedImage;

    //ads
    public static int removeAds
    {
        // Returns 0 until a purchase sets it, as HomeScene.RemoveAdsSuccess does with 1; Save is
        // called right away so the change is written even if the app stops before its next save.
        get { return PlayerPrefs.GetInt("removeAds", 0); }
        set
        {
            PlayerPrefs.SetInt("removeAds", value);
            PlayerPrefs.Save();
        }
    }

    public static bool BrushIsSelected = false;

    public static int lastLoadedAd = 0;
    public static int ad_index_Even = 0;
    public static int ad_index_Odd = 1;
    public static bool banner_isShowing = false;
    //ads


    public static Boolean Is_Saving = false;
    public static Color CurrentlySelectedButtonColor = Color.white;

    public static int total_Indexes = 5;


    public static Vector3 CameraDefaultPosition;


    public static int random;
    public static Boolean is_Moving = false;

    public static int HomeAdsTimes = 0;

    //ads ids

    public static string interstitialID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    public static string videoID = "YOUR_VIDEO_AD_UNIT_ID";

    public static string bannerID1 = "YOUR_BANNER_AD_UNIT_ID";
    public static string bannerID2 = "YOUR_BANNER_AD_UNIT_ID";
    //ads ids


    /// <summary>
    /// is ads active 
    /// </summary>
    public static bool adsActive = false;


    public static int LoadingImageIndex = 0;
    public static int LoadingPromotionIndex = 0;

    public static Sprite currentImage = null;
    public static Color currentColor = Color.black;

    /// <summary>
    /// is banner added
    /// </summary>
    public static bool BannerAdded = false;
    public static bool BtnDownPaintDisable = false;


    public static Color[] myWorkPixels;

    /// <summary>
    /// for return to home
    /// </summary>
    public static string currentScene = "HomeScene";
    public static string previousScene = "HomeScene";


    /// <summary>
    /// Untyped lists shared across scenes, so their entries outlive a scene load until some code
    /// clears them.
    /// </summary>
    public static ArrayList RedoBrushHistory = new ArrayList();

    public static ArrayList UndoBrushHistory = new ArrayList();

    public static string LoadedSpriteName = "0";

    public static string imageToFill = string.Empty;
    public static Texture2D brushSelectedTexture;
    public static int BrushNo = 1;
    public static int BrushSize = 1;


    /// <summary>
    /// selected image
    /// </summary>
	public static int SelectedImage = 0;


    /// <summary>
    /// texture range distance check
    /// </summary>
	public static float textureDistanceCheck = 0;

    /// <summary>
    /// texture max distance
    /// </summary>
    public static float brush_Texture_maxDistance = 0;

    
	//settings

	public static string fb = "fb://page/000000000000000";
	public static string facebook = "https://www.facebook.com/ExampleStudio-000000000000000/";

	public static string RateUSLink;


    public static Boolean isAmazon = false;

    //iap

    public static Boolean isAdsOn= true;


}
