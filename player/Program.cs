// The start: plays the host's part for a person. It loads the title scene, then follows one
// command a line from standard input until it ends; the engine prints what happens meanwhile.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Set before the first load, because Engine.Frame calls SceneBuilder when it applies a pending
/// scene; left unset, every loaded scene would hold no objects.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Engine.SceneBuilder = Scenes.Build;
        Engine.Load("Main");
        string line;
        // ReadLine gives null at the end of input, which ends Main; a line that Follow rejects is
        // echoed after "cannot follow:" and reading goes on.
        while ((line = Console.ReadLine()) != null)
            if (!Follow(line.Trim())) Console.WriteLine("cannot follow: " + line);
    }

    /// <summary>
    /// Returns false when no case's pattern fits, when press finds no script with that method, or
    /// when show finds no such object; a blank line counts as followed.
    /// </summary>
    static bool Follow(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        // rest keeps inner spaces, so load, click and show accept names with spaces ("show wheat5
        // (3)" gives "wheat5 (3)"), while drag and touch split on spaces and need exactly two
        // names.
        var rest = line.Substring(words[0].Length).Trim();
        switch (words[0])
        {
            // Only names in the scene table pass; any other falls to default, since Scenes.Build
            // looks the name up with the dictionary indexer.
            case "load" when Scenes.Has(rest):
                Engine.Load(rest);
                return true;
            // Invariant culture reads "0.5" the same on any machine; Run rounds to frames of 0.02
            // s, so "wait 1" runs 50 frames.
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                Engine.Run(seconds);
                return true;
            case "click" when rest != "":
                Engine.Click(rest);
                return true;
            case "drag" when words.Length == 3:
                Engine.Drag(words[1], words[2]);
                return true;
            case "touch" when words.Length == 3:
                Engine.Touch(words[1], words[2]);
                return true;
            case "press" when words.Length == 2:
                return Engine.Press(words[1]);
            // Enum.TryParse is called without ignoreCase, so "escape" is rejected, while a number
            // such as "0" also parses.
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
                Engine.Key(key);
                return true;
            case "show" when rest != "":
                return Show(rest);
            default:
                return false;
        }
    }

    /// <summary>Position, scale, rotation, then one line for each component the object has.</summary>
    static bool Show(string name)
    {
        // Searches the live list itself rather than using GameObject.Find, which would make a
        // blank object for an unknown name.
        var shown = Engine.objects.Find(o => o.name == name);
        if (shown == null) return false;
        var t = shown.transform;
        Console.WriteLine(name + ": position " + t.position + " scale " + t.localScale + " rotation " + t.localEulerAngles);
        foreach (var c in shown.components)
            Console.WriteLine("  " + Describe(c));
        return true;
    }

    static string Describe(Component c)
    {
        // Cases are tried from the top, and Behaviour also matches Image, Text and the scripts, so
        // it must stay below them; anything matching no case, such as Transform, shows only its
        // type name.
        switch (c)
        {
            case SpriteRenderer s: return "sprite " + OnOff(s.enabled) + " colour " + s.color + " order " + s.sortingOrder;
            case Collider s: return "collider " + OnOff(s.enabled);
            case AudioSource s: return "sound " + (s.isPlaying ? "playing" : "not playing");
            case ParticleSystem s: return "particles " + (s.isPlaying ? "playing" : "not playing");
            case Animator s: return "animator " + OnOff(s.enabled);
            case Image s: return "image fill " + s.fillAmount.ToString("0.###", CultureInfo.InvariantCulture);
            case Text s: return "text \"" + s.text + "\"";
            case Behaviour s: return s.GetType().Name + " " + OnOff(s.enabled);
            default: return c.GetType().Name;
        }
    }

    static string OnOff(bool on)
    {
        return on ? "on" : "off";
    }
}
