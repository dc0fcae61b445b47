// Working replacement for the iTween tweening plug-in, written from its callers and their
// comments (not the plug-in's code): each tween is an iTween component on the tweened object that
// advances in its own Update.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeInOutBounce }
    public enum LoopType { none, loop, pingPong }

    string kind;
    bool local, backwards;
    Vector3 from, to;
    float duration, elapsed;
    EaseType ease;
    LoopType loop;
    string onComplete;
    GameObject onCompleteTarget;

    /// <summary>Pairs of key and value; keys are case-blind.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move", false); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", false); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate", false); }
    /// <summary>"x", "y", "z" are the degrees to turn by.</summary>
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotate", true); }

    /// <summary>Holds every tween of the object where it is.</summary>
    public static void Pause(GameObject target)
    {
        foreach (var tween in target.components.OfType<iTween>()) tween.enabled = false;
    }

    public static void Resume(GameObject target)
    {
        foreach (var tween in target.components.OfType<iTween>()) tween.enabled = true;
    }

    /// <summary>A new tween replaces the one of its kind that the object has.</summary>
    static void Launch(GameObject target, Hashtable args, string kind, bool by)
    {
        foreach (var old in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList()) Engine.Remove(old);
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.local = args["islocal"] is true;
        tween.from = tween.value;
        tween.to = new Vector3(Axis(args, "x", tween.from.x, by), Axis(args, "y", tween.from.y, by), Axis(args, "z", tween.from.z, by));
        // Speed wins over time: the duration is then the distance over the speed.
        tween.duration = args.ContainsKey("speed") ? (tween.to - tween.from).magnitude / Convert.ToSingle(args["speed"])
            : args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.ease = args["easetype"] is EaseType ease ? ease : EaseType.linear;
        tween.loop = args["looptype"] is LoopType loop ? loop : LoopType.none;
        tween.onComplete = args["oncomplete"] as string;
        tween.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
    }

    static float Axis(Hashtable args, string axis, float start, bool by)
    {
        return args.ContainsKey(axis) ? (by ? start : 0) + Convert.ToSingle(args[axis]) : start;
    }

    Vector3 value
    {
        get { return kind == "scale" ? transform.localScale : kind == "rotate" ? transform.localEulerAngles : local ? transform.localPosition : transform.position; }
        set
        {
            if (kind == "scale") transform.localScale = value;
            else if (kind == "rotate") transform.localEulerAngles = value;
            else if (local) transform.localPosition = value;
            else transform.position = value;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float part = duration > 0 ? Math.Min(elapsed / duration, 1f) : 1f;
        value = from + (to - from) * Ease(backwards ? 1 - part : part);
        if (part < 1) return;
        elapsed = 0;
        if (loop == LoopType.pingPong) backwards = !backwards;
        else if (loop == LoopType.none)
        {
            enabled = false;
            Destroy(this);
            if (onComplete != null) onCompleteTarget.SendMessage(onComplete);
        }
    }

    float Ease(float part)
    {
        if (ease == EaseType.linear) return part;
        if (ease == EaseType.easeOutBounce) return Bounce(part);
        return part < 0.5f ? (1 - Bounce(1 - 2 * part)) / 2 : (1 + Bounce(2 * part - 1)) / 2;
    }

    /// <summary>Robert Penner's bounce-out curve.</summary>
    static float Bounce(float part)
    {
        if (part < 1 / 2.75f) return 7.5625f * part * part;
        if (part < 2 / 2.75f) { part -= 1.5f / 2.75f; return 7.5625f * part * part + 0.75f; }
        if (part < 2.5f / 2.75f) { part -= 2.25f / 2.75f; return 7.5625f * part * part + 0.9375f; }
        part -= 2.625f / 2.75f;
        return 7.5625f * part * part + 0.984375f;
    }
}
