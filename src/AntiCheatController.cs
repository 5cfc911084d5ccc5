using UnityEngine;
using CodeStage.AntiCheat.Detectors;

public class AntiCheatController : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Every detector reports to the same handler, so any detection type closes the app with no
        // message.
        InjectionDetector.StartDetection(OnDetected);
        SpeedHackDetector.StartDetection(OnDetected);
        TimeCheatingDetector.StartDetection(OnDetected);
        ObscuredCheatingDetector.StartDetection(OnDetected);
    }

    public void OnDetected()
    {
        Application.Quit();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
