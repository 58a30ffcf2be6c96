// Stand-in for the Unity engine's services (Time, Application, Resources, Debug, Vector3, assets, audio and
// animation): only the members this project calls. The art and sound are not in the project: a sprite,
// material or clip is a blank placeholder named by its path, and a clip is 0 s long.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "PersistentData")).FullName; }
        }

        // Sets the level's name only: the scenes are not in the project.
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Debug.Log("LoadLevel " + name);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Player.HasQuit = true;
        }
    }

    public static class Resources
    {
        // A TextAsset reads Resources/<path>.json beside the program; anything else is a placeholder.
        public static T Load<T>(string path) where T : Object, new()
        {
            if (typeof(T) != typeof(TextAsset))
                return new T { name = path };
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } as T : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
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

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", x, y, z);
        }
    }

    public class Sprite : Object { }

    public class Material : Object { }

    public class TextAsset : Object
    {
        public string text;
    }

    public class AudioClip : Object
    {
        public float length { get { return 0f; } }
    }

    public class AudioSource : Behaviour
    {
        private bool mPlaying;

        public AudioClip clip;
        public bool loop;
        public float volume = 1f;

        // The clips are 0 s long, so only a looping one is still playing after Play.
        public bool isPlaying { get { return mPlaying && loop; } }

        public void Play()
        {
            PlayDelayed(0f);
        }

        public void PlayDelayed(float delay)
        {
            mPlaying = true;
            Debug.Log("Audio: play " + clip.name + (loop ? " (loop)" : "") + (delay > 0f ? " after " + delay + " s" : ""));
        }

        public void Stop()
        {
            if (mPlaying)
                Debug.Log("Audio: stop " + clip.name);
            mPlaying = false;
        }
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
            Debug.Log(gameObject.name + ": trigger " + name);
        }
    }
}
