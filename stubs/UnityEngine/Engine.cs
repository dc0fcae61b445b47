// The engine stand-in's own driver (not Unity's API): runs frames of 0.02 s, delivers the
// pointer, contacts, keys and UI buttons to the scripts, loads scenes through the player's scene
// builder and keeps the lines it writes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator routine;
            internal double wake;
        }

        internal const float FrameTime = 0.02f;
        const BindingFlags AnyAccess = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static string pendingScene;

        /// <summary>Makes a scene's objects; set by the player.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Every line written, for the tests.</summary>
        public static readonly List<string> Output = new List<string>();
        public static string Scene { get; private set; }
        static double now;

        internal static void Log(string line)
        {
            Console.WriteLine(line);
            Output.Add(line);
        }

        /// <summary>Opens a scene as Unity's editor plays one: the load and its first frame.</summary>
        public static void Load(string scene)
        {
            SceneManagement.SceneManager.LoadScene(scene);
            Frame();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        public static void Frame()
        {
            if (pendingScene != null)
            {
                foreach (var o in objects.Where(o => !o.kept).ToList()) Remove(o);
                Scene = pendingScene;
                pendingScene = null;
                SceneBuilder?.Invoke(Scene);
                Log("scene " + Scene);
            }
            now += FrameTime;
            List<MonoBehaviour> fresh;
            while ((fresh = Scripts().Where(s => !s.started).ToList()).Count > 0)
                foreach (var s in fresh)
                {
                    s.started = true;
                    Send(s, "Start");
                }
            foreach (var s in Scripts())
                if (s.enabled && !s.destroyed) Send(s, "Update");
            routines.RemoveAll(r => r.owner.destroyed);
            foreach (var r in routines.ToList())
                if (now >= r.wake - 1e-4 && routines.Contains(r)) Step(r);
            foreach (var o in doomed) Remove(o);
            doomed.Clear();
        }

        /// <summary>OnMouseDown then OnMouseUp, only when the object's collider is enabled.</summary>
        public static void Click(string name)
        {
            var target = GameObject.Find(name);
            if (PressOn(target)) SendAll(target, "OnMouseUp");
        }

        /// <summary>Presses on the object, drags it to the target, makes the contact, runs a frame and releases.</summary>
        public static void Drag(string name, string target)
        {
            var item = GameObject.Find(name);
            if (!PressOn(item)) return;
            Input.mousePosition = GameObject.Find(target).transform.position;
            SendAll(item, "OnMouseDrag");
            Touch(name, target);
            Frame();
            SendAll(item, "OnMouseUp");
        }

        /// <summary>The pointer goes down on the object, only when its collider is enabled.</summary>
        static bool PressOn(GameObject target)
        {
            if (!target.GetComponent<BoxCollider>().enabled) return false;
            Input.mousePosition = target.transform.position;
            SendAll(target, "OnMouseDown");
            return true;
        }

        /// <summary>A contact: each side's scripts get OnTriggerEnter with the other's collider.</summary>
        public static void Touch(string name, string target)
        {
            var a = GameObject.Find(name).GetComponent<BoxCollider>();
            var b = GameObject.Find(target).GetComponent<BoxCollider>();
            if (!a.enabled || !b.enabled) return;
            SendAll(a.gameObject, "OnTriggerEnter", b);
            SendAll(b.gameObject, "OnTriggerEnter", a);
        }

        /// <summary>The key is down for one frame.</summary>
        public static void Key(KeyCode key)
        {
            keys.Add(key);
            Frame();
            keys.Remove(key);
        }

        /// <summary>A UI button: calls the public method on the scene's scripts; false when none has it.</summary>
        public static bool Press(string method)
        {
            var wired = Scripts().Where(s => s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null).ToList();
            foreach (var s in wired) Send(s, method);
            return wired.Count > 0;
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void SendAll(GameObject target, string method, params object[] args)
        {
            foreach (var s in target.components.OfType<MonoBehaviour>().ToList()) Send(s, method, args);
        }

        /// <summary>Calls the method found by name, whatever its access; one that returns IEnumerator runs as a coroutine.</summary>
        static void Send(MonoBehaviour script, string method, params object[] args)
        {
            var m = script.GetType().GetMethod(method, AnyAccess);
            if (m == null || m.GetParameters().Length != args.Length) return;
            if (m.Invoke(script, args) is IEnumerator routine) script.StartCoroutine(routine);
        }

        /// <summary>Runs a coroutine to its next yield; WaitForSeconds(t) wakes it t later.</summary>
        internal static void Step(Routine r)
        {
            if (!r.routine.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.wake = now + (r.routine.Current is WaitForSeconds wait ? wait.seconds : FrameTime);
            if (!routines.Contains(r)) routines.Add(r);
        }

        internal static void Remove(Object o)
        {
            o.destroyed = true;
            if (o is GameObject g)
            {
                objects.Remove(g);
                foreach (var c in g.components) c.destroyed = true;
            }
            else
                ((Component)o).gameObject.components.Remove((Component)o);
        }
    }
}
