// Plain stand-in for the Unity engine (not Unity's code): the types and members that the game's
// scripts and the player call, behaving as the design's "The engine stand-in" says.
// Engine.cs drives it: frames, input, contacts and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        /// <summary>Removes the object or component at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.doomed.Add(obj);
        }

        /// <summary>
        /// This casts to GameObject, so passing a component throws, whereas Unity keeps that
        /// component's object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public readonly Transform transform;

        /// <summary>Made in the loaded scene, as Unity makes a new object.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        /// <summary>The live object of that name, or a blank placeholder made in the loaded scene.</summary>
        public static GameObject Find(string name)
        {
            // Unity returns null for a name with no active object.
            return Engine.objects.Find(o => o.name == name) ?? new GameObject(name);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        /// <summary>A missing engine component comes blank; a missing script is null.</summary>
        public Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (type.IsInstanceOfType(c)) return c;
            // Unity returns null for any missing component, not only for scripts.
            return typeof(MonoBehaviour).IsAssignableFrom(type) ? null : AddComponent(type);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                GetComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method, whatever its access, on every script of the object.</summary>
        public void SendMessage(string methodName)
        {
            Engine.SendAll(this, methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>Translation-only parents: a child's position is its parent's plus its own local one.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                var world = position;
                parentTransform = value;
                position = world;
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine at once up to its first yield.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Engine.Routine { owner = this, routine = routine });
        }

        /// <summary>Stops only that very enumerator.</summary>
        public void StopCoroutine(IEnumerator routine)
        {
            Engine.routines.RemoveAll(r => r.routine == routine);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class SpriteRenderer : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        public int sortingOrder;
    }

    public class Animator : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Log("sound " + name);
        }

        public void Stop()
        {
            isPlaying = false;
            Engine.Log("sound " + name + " stopped");
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Log("particles " + name);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Camera : Behaviour
    {
        public float aspect;

        /// <summary>The Camera of the loaded scene's "Main Camera".</summary>
        public static Camera main
        {
            // Found by the name "Main Camera", whereas Unity takes the first enabled camera tagged
            // MainCamera.
            get { return GameObject.Find("Main Camera").GetComponent<Camera>(); }
        }

        /// <summary>The player works in world units, so a point maps to itself.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }
    }

    public static class Cursor
    {
        public static bool visible { get; set; }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one 0.02 s frame, whereas Unity measures the real frame time.
        /// </summary>
        public static float deltaTime { get { return Engine.FrameTime; } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Log(message.ToString());
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            // Only writes a line; Unity opens the address.
            Engine.Log("open " + url);
        }
    }
}
