using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public class FadingController : MonoBehaviour
{
    public Image Loading_Image;

    public void ViewScene2()
    {
        StartCoroutine(FadeIn());
    }

    private IEnumerator FadeIn()
    {
        // Raises the loading image's alpha a quarter each frame until it is fully opaque.
        while (Loading_Image.color.a < 1)
        {
            Color color = Loading_Image.color;
            color.a = Math.Min(1, color.a + 0.25f);
            Loading_Image.color = color;
            yield return null;
        }
    }
}
