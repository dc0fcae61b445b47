// The player's scene builder: Unity's scenes are not part of the project, so each scene is made
// here from DESIGN.md's table, and the scripts' public fields are wired as Unity's inspector does.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Builds one scene in two passes: first it makes each object its entry lists, with tag and script
/// components, then it fills the scripts' empty public object fields by name.
/// </summary>
public static class Scenes
{
    // "names: scripts (tag)", entries split by ';'; "mud1..3" stands for mud1, mud2 and mud3.
    static readonly Dictionary<string, string> table = new Dictionary<string, string>
    {
        ["Main"] = "Main Camera: main_scene; bgSound: BgSoundScript",
        ["LoadingScene"] = "Main Camera: LoadingScene",
        ["Scene1"] = "Main Camera: scene1_main",
        ["Scene2"] = "Main Camera: Sub1_main; ploughing1..3, back1..3: collider1, DragTest; mud1..3 (mud)",
        ["Scene3"] = "Main Camera: sub2_main; char1..3: collider1, DragTest; mud1..3 (mud)",
        ["Scene4"] = "Main Camera: sub3_main; waterCar1..2: collider1, DragTest; plant1..3 (plant)",
        ["Scene5"] = "Main Camera: scene5_main",
        ["Scene6"] = "Main Camera: sub4_main; Spraychar1..3: collider1, DragTest; insects1..3 (insects)",
        ["Scene7"] = "Main Camera: sub5_main; WheatChar1..3: collider1; crop1..3 (wheat)",
        ["Washing"] = "Main Camera: sub6_main; bowl: collider1; sheaf1..4: Drag (wheatToSeprate); instrument: Drag",
        ["Scene8"] = "Main Camera: scene8_main; leverOff, leverOn, wall11, wall22: scene8_Button; stoper11: collider1",
        ["Scene9"] = "Main Camera: Scene9_Main; leverOff, leverOn, On11, Off11, On22, Off22: Scene9_Button; stoper11: collider1",
        ["Scene10"] = "Main Camera: Scene10_main; leverOff, leverOn, On11, Off11, On22, Off22: Scene10_Button; stoper11: collider1",
        ["Scene11"] = "Main Camera: scene11_main; wall1, wall2, btnOn1, btnOff1: scene11_Drag; collider11: collider1; bag1..5: Drag (bags)",
        ["Scene12"] = "Main Camera: scene12_main",
    };

    /// <summary>
    /// Keys are compared case-sensitively, so "load main" is refused by Program.
    /// </summary>
    public static bool Has(string scene)
    {
        return table.ContainsKey(scene);
    }

    public static void Build(string scene)
    {
        // Scripts are collected and wired only after all entries exist, so a field can name an
        // object listed later in the table.
        var scripts = new List<MonoBehaviour>();
        foreach (var entry in table[scene].Split(';'))
        {
            // Group 1 is the names before any ':' or '(', group 2 the comma-separated script types
            // after ':', and group 3 the tag in parentheses; "sheaf1..4: Drag (wheatToSeprate)"
            // gives "sheaf1..4", " Drag " and "wheatToSeprate", with the spaces trimmed below.
            var parts = Regex.Match(entry, @"^\s*([^:(]+?)\s*(?::([^(]+))?(?:\((\w+)\))?\s*$").Groups;
            foreach (var name in Expand(parts[1].Value))
            {
                var made = new GameObject(name);
                if (parts[3].Success) made.tag = parts[3].Value;
                if (parts[2].Success)
                    foreach (var type in parts[2].Value.Split(','))
                        scripts.Add((MonoBehaviour)made.AddComponent(Type.GetType(type.Trim())));
            }
        }
        // As the inspector does, only public instance fields that are still null and typed
        // GameObject or a Component get a value, each taken from the object whose name equals the
        // field's name.
        foreach (var script in scripts)
            foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (field.GetValue(script) == null && (field.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(field.FieldType)))
                {
                    // GameObject.Find makes a blank object when the name is absent, so every such
                    // field gets one; GetComponent then adds a blank engine component but gives
                    // null for a missing script.
                    var named = GameObject.Find(field.Name);
                    field.SetValue(script, field.FieldType == typeof(GameObject) ? named : named.GetComponent(field.FieldType));
                }
    }

    /// <summary>
    /// Splits on commas and expands ranges: "ploughing1..3" gives ploughing1, ploughing2 and
    /// ploughing3; a name without ".." comes back trimmed.
    /// </summary>
    static IEnumerable<string> Expand(string names)
    {
        foreach (var name in names.Split(','))
        {
            // Group 1 must end in a non-digit, so the whole start number is captured: "bag1..5"
            // splits as "bag", 1 and 5; a range whose end is below its start yields no names.
            var range = Regex.Match(name.Trim(), @"^(.*\D)(\d+)\.\.(\d+)$");
            if (!range.Success)
                yield return name.Trim();
            else
                for (int i = int.Parse(range.Groups[2].Value); i <= int.Parse(range.Groups[3].Value); i++)
                    yield return range.Groups[1].Value + i;
        }
    }
}
