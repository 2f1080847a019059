/*
 * Saves a screenshot to a fixed desktop path each time Z is pressed.
 */
using UnityEngine;

public class StoreScreenshoter : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Z))
        {
            ScreenCapture.CaptureScreenshot("C:/Users/zenririx/Desktop/Nowy/zrzut.jpg");
        }
    }
}
