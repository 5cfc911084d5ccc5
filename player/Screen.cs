// The player's view of the screen: finding an active object by name or path, and printing the active
// objects as text (the `show` command), and dragging one (the `scroll` command).
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The active object named so, or null. A path "a/b/c" starts at the first active object named a
    /// anywhere in the scene (depth first, in scene order) and goes down through active children by
    /// name. "name[k]" takes the k-th (0-based) match instead of the first: at the start of the path
    /// among all active objects of that name, further on among the active children of that name
    /// ("Content_showSoldier/img_aSoldier_perfab(Clone)[1]" is the second soldier row).
    /// </summary>
    public static GameObject Find(string nameOrPath)
    {
        string[] parts = nameOrPath.Split('/');
        var found = new List<GameObject>();
        (string name, int k) = Part(parts[0]);
        foreach (GameObject root in Engine.Roots) Collect(root.transform, name, found, true);
        for (int i = 1; i < parts.Length && k < found.Count; i++)
        {
            Transform at = found[k].transform;
            (name, k) = Part(parts[i]);
            found = new List<GameObject>();
            foreach (Transform c in at) Collect(c, name, found, false);
        }
        return k < found.Count ? found[k] : null;
    }

    static (string, int) Part(string s)
    {
        int b = s.LastIndexOf('[');
        return b > 0 && s.EndsWith("]") && int.TryParse(s[(b + 1)..^1], out int k) ? (s[..b], k) : (s, 0);
    }

    static void Collect(Transform t, string name, List<GameObject> found, bool deep)
    {
        if (!t.gameObject.activeSelf) return;
        if (t.name == name) found.Add(t.gameObject);
        if (deep) foreach (Transform c in t) Collect(c, name, found, true);
    }

    /// <summary>Moves the active object's anchored position up by dy, as a drag on its scroll view does.</summary>
    public static void Scroll(string nameOrPath, float dy)
    {
        var moved = (RectTransform)(Find(nameOrPath) ?? throw new System.ArgumentException("no active object " + nameOrPath)).transform;
        moved.anchoredPosition = new Vector2(moved.anchoredPosition.x, moved.anchoredPosition.y + dy);
    }

    /// <summary>
    /// The active objects under root, one a line, indented by depth: the name, then "text" for a Text,
    /// [sprite name] for an Image with a sprite, (on)/(off) for a Toggle, &lt;button&gt; for a Button.
    /// A row of one-character sprites (the digits of HP and gold) is written on its parent's line: "= 123".
    /// </summary>
    public static string Show(GameObject root)
    {
        var sb = new StringBuilder();
        Show(root.transform, 0, sb);
        return sb.ToString();
    }

    static void Show(Transform t, int depth, StringBuilder sb)
    {
        if (!t.gameObject.activeSelf) return;
        sb.Append(' ', 2 * depth).Append(t.name);
        GameObject go = t.gameObject;
        if (go.GetComponent<Text>() is Text text) sb.Append(" \"").Append(Regex.Replace(text.text ?? "", "</?color[^>]*>", "").Replace("\n", "\\n")).Append('"');
        if (go.GetComponent<InputField>() is InputField input) sb.Append(" \"").Append(input.text).Append('"');
        if (Sprite(go) is string s) sb.Append(" [").Append(s).Append(']');
        if (go.GetComponent<Toggle>() is Toggle toggle) sb.Append(toggle.isOn ? " (on)" : " (off)");
        if (go.GetComponent<Button>() != null) sb.Append(" <button>");
        var kids = new List<Transform>();
        foreach (Transform c in t) if (c.gameObject.activeSelf) kids.Add(c);
        if (kids.Count > 0 && kids.TrueForAll(c => c.childCount == 0 && Sprite(c.gameObject)?.Length == 1 && c.GetComponent<Button>() == null))
        {
            sb.Append(" = ");
            foreach (Transform c in kids) sb.Append(Sprite(c.gameObject));
            sb.AppendLine();
            return;
        }
        sb.AppendLine();
        foreach (Transform c in kids) Show(c, depth + 1, sb);
    }

    static string Sprite(GameObject go)
    {
        Image img = go.GetComponent<Image>();
        Sprite s = img == null ? null : img.overrideSprite ?? img.sprite;
        return s == null ? null : s.name;
    }
}
