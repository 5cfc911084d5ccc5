// The player: the host's part of the game's Unity build. It takes its settings (the save's and the Bmob
// store's files), starts the stand-in web services, loads Scene_null (the build's first scene), runs the
// frame loop in real time and plays the lines typed on standard input (see README).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Both file settings are set before anything reads them: each setter drops the keys or tables
    /// already loaded, and both stores load their file lazily on first use.
    /// </summary>
    static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        string home = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".idlegame");
        PlayerPrefs.FilePath = Environment.GetEnvironmentVariable("GAME_PREFS") ?? Path.Combine(home, "prefs.json");
        cn.bmob.io.BmobUnity.FilePath = Environment.GetEnvironmentVariable("GAME_BMOB") ?? Path.Combine(home, "bmob.json");
        WWW.BaseAddress = StandIns.WebServices.Start();
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadScene("Scene_null");

        var lines = new BlockingCollection<string>();
        // Console.ReadLine blocks, so it runs on its own thread; CompleteAdding at end of input
        // lets the loop quit, and IsBackground keeps a blocked read from holding the process open.
        new Thread(() => { for (string l; (l = Console.ReadLine()) != null;) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
        var clock = Stopwatch.StartNew();
        // Clock seconds before which no further line is taken: "wait 2" read at 5.0 s sets it to
        // 7.0, while frames keep stepping meanwhile.
        double hold = 0;
        while (!Engine.HasQuit)
        {
            double start = clock.Elapsed.TotalSeconds;
            // One command between two frames, so that what a click opens has started before the next one.
            if (start >= hold && lines.TryTake(out string line)) hold = start + Do(line.Trim());
            else if (start >= hold && lines.IsCompleted) Application.Quit();
            // A quit from the command leaves the loop before another frame is stepped.
            if (Engine.HasQuit) break;
            Engine.Step();
            // Aims for 60 frames a second: if command and step took 0.005 s, it sleeps about
            // 0.0117 s; an over-long frame gets no sleep.
            double rest = 1.0 / 60 - (clock.Elapsed.TotalSeconds - start);
            if (rest > 0) Thread.Sleep(TimeSpan.FromSeconds(rest));
        }
    }

    // Plays one typed line; returns the seconds to hold the next one back.
    static double Do(string line)
    {
        if (line.Length == 0) return 0;
        // Echoing piped input puts each command next to its own output in the transcript.
        if (Console.IsInputRedirected) Console.WriteLine("> " + line);
        // At most three parts, so TEXT keeps its spaces: "type field hello world" gives w[2] =
        // "hello world".
        string[] w = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string arg = w.Length > 1 ? w[1] : null;
        try
        {
            switch (w[0])
            {
                // A missing argument makes Parse throw ArgumentNullException, an
                // ArgumentException, so it is reported as a plain error line.
                case "wait": return double.Parse(arg, System.Globalization.CultureInfo.InvariantCulture);
                case "quit": Application.Quit(); break;
                case "key": Engine.PressKey(Enum.Parse<KeyCode>(arg)); Console.WriteLine("ok"); break;
                case "show":
                    if (arg != null) Console.Write(Scenes.Show(Scenes.Find(arg) ?? throw new ArgumentException("no active object " + arg)));
                    else foreach (GameObject root in Engine.Roots) Console.Write(Scenes.Show(root));
                    foreach (string l in Engine.GuiLines) Console.WriteLine("GUI: " + l);
                    break;
                case "click":
                    Engine.Step(); // the pending Starts run first, as in a frame that handles a click
                    // Only newly active objects whose parent was already active, or that have no
                    // parent, are printed. Each new subtree therefore appears once, with its
                    // children indented under it.
                    var before = Active();
                    Get<Button>(arg).onClick.Invoke();
                    int shown = 0;
                    foreach (GameObject go in Active())
                        if (!before.Contains(go) && (go.transform.parent == null || before.Contains(go.transform.parent.gameObject)))
                        { Console.Write(Scenes.Show(go)); shown++; }
                    if (shown == 0) Console.WriteLine("ok");
                    break;
                case "toggle":
                    Toggle t = Get<Toggle>(arg);
                    t.isOn = !t.isOn;
                    Console.WriteLine(arg + (t.isOn ? " (on)" : " (off)"));
                    break;
                case "scroll": Scenes.Scroll(arg ?? "", float.Parse(w.Length > 2 ? w[2] : "", System.Globalization.CultureInfo.InvariantCulture)); Console.WriteLine("ok"); break;
                case "type": Get<InputField>(arg).text = w.Length > 2 ? w[2] : ""; Console.WriteLine("ok"); break;
                default: Console.WriteLine("commands: click NAME, toggle NAME, type NAME TEXT, scroll NAME DY, key Escape, wait SECONDS, show [NAME], quit"); break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException) { Console.WriteLine("error: " + e.Message); }
        catch (Exception e) { Console.WriteLine("error: " + e.Message); Console.Error.WriteLine(e); }
        return 0;
    }

    static T Get<T>(string name) where T : Component
    {
        // A missing name is looked up as an empty name instead of failing on null inside Find.
        GameObject go = Scenes.Find(name ?? "") ?? throw new ArgumentException("no active object " + name);
        return go.GetComponent<T>() ?? throw new ArgumentException(name + " has no " + typeof(T).Name);
    }

    static HashSet<GameObject> Active()
    {
        var set = new HashSet<GameObject>();
        // An inactive object hides its whole subtree, even children whose own activeSelf is true,
        // as Find and Show do.
        void Walk(Transform t) { if (!t.gameObject.activeSelf) return; set.Add(t.gameObject); foreach (Transform c in t) Walk(c); }
        foreach (GameObject root in Engine.Roots) Walk(root.transform);
        return set;
    }
}
