using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a new process would: no objects, the game's statics as at load, an
/// empty save file and Bmob store of its own, and the host's scene builder and web services.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly string baseAddress = StandIns.WebServices.Start();
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
    protected string prefsFile { get { return Path.Combine(folder, "prefs.json"); } }
    protected string cloudFile { get { return Path.Combine(folder, "bmob.json"); } }

    protected GameTest()
    {
        Engine.Reset();
        foreach (Type type in typeof(C_Date).Assembly.GetTypes())
        {
            if (type.ContainsGenericParameters) continue;
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            // Runs the static initialisers again, as a new process would (reflection's Invoke won't).
            if (type.TypeInitializer != null)
                unsafe { ((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())(); }
        }
        WWW.BaseAddress = baseAddress;
        PlayerPrefs.FilePath = prefsFile;
        cn.bmob.io.BmobUnity.FilePath = cloudFile;
        Engine.SceneBuilder = Scenes.Build;
    }

    public void Dispose()
    {
        Engine.Reset();
        PlayerPrefs.FilePath = cn.bmob.io.BmobUnity.FilePath = null;
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    /// <summary>Starts Scene_Main as the player does and lets its Starts and first timers run.</summary>
    protected static void StartGame(double seconds = 0.5)
    {
        Engine.LoadScene("Scene_Main");
        Engine.Run(seconds);
    }

    /// <summary>Clicks the active object's Button after a frame, as the player's `click` does, then runs a frame.</summary>
    protected static void Click(string nameOrPath)
    {
        Engine.Step();
        GameObject go = Scenes.Find(nameOrPath);
        Assert.True(go != null, nameOrPath + " is not on the screen");
        go.GetComponent<Button>().onClick.Invoke();
        Engine.Step();
    }

    /// <summary>The screen as the player's `show` prints it (under one object, or whole).</summary>
    protected static string Screen(string nameOrPath = null)
    {
        if (nameOrPath != null) return Scenes.Show(Scenes.Find(nameOrPath));
        string all = "";
        foreach (GameObject root in Engine.Roots) all += Scenes.Show(root);
        return all;
    }
}
