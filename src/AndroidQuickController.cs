/*
 * Makes the Escape key (the Android back button) quit only on a second press within
 * doubleClickTime seconds; the first press shows a hint.
 */
using UnityEngine;

public class AndroidQuickController : MonoBehaviour
{
    float doubleClickStart = float.MinValue;
    float doubleClickTime = 2;

    void Start()
    {

    }

    void Update()
    {
        OnDoubleClickQuit();
    }
    void OnDoubleClickQuit()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // doubleClickStart starts at float.MinValue, so the very first press always shows the
            // hint.
            if (Time.time - doubleClickStart > doubleClickTime)
            {
                doubleClickStart = Time.time;
                C_Client.show_littleNews("再次点击将退出应用");
                Debug.Log("再次点击将退出应用");
            }
            else
            {
                Application.Quit();
            }
        }
    }
}
