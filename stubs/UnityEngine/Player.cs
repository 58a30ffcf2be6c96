// Stand-in for the Unity player's loop, which the example and the tests drive: frames of 1/30 s that run
// Awake, Start, Update and coroutines as the engine does; a tap on an object by its path; a look at what shows.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Player
    {
        public const float FrameTime = 1f / 30f;
        internal static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> sCoroutines = new List<Coroutine>();

        // Set by Application.Quit.
        public static bool HasQuit;

        internal static void Add(MonoBehaviour behaviour)
        {
            sBehaviours.Add(behaviour);
            Invoke(behaviour, "Awake", null);
        }

        // Private methods too, found up the class chain.
        internal static void Invoke(MonoBehaviour behaviour, string method, object arg)
        {
            Type[] args = arg == null ? Type.EmptyTypes : new[] { arg.GetType() };
            for (Type t = behaviour.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args, null);
                if (m != null)
                {
                    m.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arg == null ? null : new[] { arg }, null);
                    return;
                }
            }
        }

        // A behaviour's coroutines end when its object goes inactive or is destroyed.
        internal static void StopDeadCoroutines()
        {
            foreach (Coroutine c in sCoroutines)
                if (!c.mOwner.gameObject.activeInHierarchy)
                    c.mStopped = true;
        }

        public static void Frame()
        {
            Time.unscaledDeltaTime = FrameTime;
            Time.deltaTime = FrameTime * Time.timeScale;
            Coroutine[] running = sCoroutines.ToArray();
            foreach (MonoBehaviour b in sBehaviours.ToArray())
            {
                if (!b || !b.enabled || !b.gameObject.activeInHierarchy)
                    continue;
                if (!b.mStarted)
                {
                    b.mStarted = true;
                    Invoke(b, "Start", null);
                }
                Invoke(b, "Update", null);
            }
            foreach (Coroutine c in running)
                if (!c.mStopped)
                    c.Step(Time.deltaTime);
            sCoroutines.RemoveAll(c => c.mStopped);
            sBehaviours.RemoveAll(b => !b);
        }

        public static void Advance(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !HasQuit; i--)
                Frame();
        }

        // Only an object active in the hierarchy can be tapped.
        public static bool Tap(string path)
        {
            GameObject go = GameObject.Find(path);
            if (go == null)
            {
                Debug.Log("tap: no active object " + path);
                return false;
            }
            foreach (Component c in go.mComponents.ToArray())
                if (c is IPointerClickHandler)
                    ((IPointerClickHandler)c).OnPointerClick(new PointerEventData());
            return true;
        }

        // Prints the active objects, each with its Image's sprite or Text's text.
        public static void Look()
        {
            foreach (GameObject root in GameObject.sRoots.ToArray())
                Look(root.transform, root.name);
        }

        private static void Look(Transform t, string path)
        {
            if (!t.gameObject.activeSelf)
                return;
            string shown = "";
            foreach (Component c in t.gameObject.mComponents)
            {
                Sprite sprite = c is Image ? ((Image)c).overrideSprite ?? ((Image)c).sprite : null;
                if (sprite != null)
                    shown = "  [" + sprite.name + "]";
                else if (c is Text)
                    shown = "  \"" + ((Text)c).text + "\"";
            }
            Debug.Log(path + shown);
            foreach (Transform child in t.mChildren)
                Look(child, path + "/" + child.name);
        }

        // Ends every object and behaviour, for a fresh start.
        public static void Reset()
        {
            foreach (GameObject root in GameObject.sRoots.ToArray())
                Object.Destroy(root);
            sBehaviours.Clear();
            sCoroutines.Clear();
            Time.timeScale = 1f;
            HasQuit = false;
        }
    }
}
