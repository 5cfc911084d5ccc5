// Stand-in for the Anti-Cheat Toolkit's detectors (CodeStage.AntiCheat.Detectors). The obscured
// cheating detector calls back (once per start) when an obscured value no longer matches its check
// copy; nothing here can inject code or fake speed or time, so the other three never call back.
using System;

namespace CodeStage.AntiCheat.Detectors
{
    public static class ObscuredCheatingDetector
    {
        static Action onDetection;
        public static void StartDetection(Action callback) { onDetection = callback; }

        internal static void Detected()
        {
            Action callback = onDetection;
            onDetection = null;
            if (callback != null) callback();
        }
    }

    public static class InjectionDetector
    {
        public static void StartDetection(Action callback) { }
    }

    public static class SpeedHackDetector
    {
        public static void StartDetection(Action callback) { }
    }

    public static class TimeCheatingDetector
    {
        public static void StartDetection(Action callback) { }
    }
}
