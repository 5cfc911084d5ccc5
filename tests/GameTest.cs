using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a new process would: no objects, the game's statics as at load, an
/// empty save file of its own, and the host's scene builder and web services.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly string baseAddress = StandIns.WebServices.Start();
    protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid() + ".json");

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
        Engine.SceneBuilder = Scenes.Build;
    }

    public void Dispose()
    {
        Engine.Reset();
        PlayerPrefs.FilePath = null;
        if (File.Exists(prefsFile)) File.Delete(prefsFile);
    }

    /// <summary>Starts Scene_Main as the player does and lets its Starts and first timers run.</summary>
    protected static void StartGame(double seconds = 0.5)
    {
        Engine.LoadScene("Scene_Main");
        Engine.Run(seconds);
    }

    /// <summary>Clicks the active object's Button, as the player's `click` does, then runs a frame.</summary>
    protected static void Click(string nameOrPath)
    {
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
