using UnityEngine;

/// <summary>
/// Back key quits only when pressed twice within doubleClickTime seconds; the first press shows a
/// prompt.
/// </summary>
public class AndroidQuickController : MonoBehaviour
{
    float doubleClickStart = 0;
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
            // Before the first press doubleClickStart is 0, so a press in the first two seconds
            // after launch quits at once.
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
