// Stand-in for the Unity engine's objects (UnityEngine.Object, GameObject): only the members this project
// calls. Scenes and prefabs are not here, so a missing child or component is made when it is asked for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool mDestroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.mDestroyed;
        }

        // A GameObject takes its children and components with it.
        public static void Destroy(Object obj)
        {
            // Both branches take effect at once in this stub, whereas Unity destroys the object
            // only after the current frame's Update loop.
            GameObject go = obj as GameObject;
            if (go != null)
            {
                if (go.transform.parent != null)
                    go.transform.parent.mChildren.Remove(go.transform);
                go.DestroyTree();
            }
            else if (obj is Component)
            {
                ((Component)obj).gameObject.mComponents.Remove((Component)obj);
                obj.mDestroyed = true;
            }
            Player.StopDeadCoroutines();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> sRoots = new List<GameObject>();
        internal readonly List<Component> mComponents = new List<Component>();
        private bool mActive = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            sRoots.Add(this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return mActive; } }

        public bool activeInHierarchy
        {
            get { return mActive && !mDestroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            mActive = value;
            if (!value)
                Player.StopDeadCoroutines();
        }

        // Adds the component when the object has none, as the game's prefabs would hold it.
        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in mComponents)
                if (c is T)
                    return (T)c;
            // Unity's GetComponent gives null for a missing component instead of adding one.
            return AddComponent<T>();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            mComponents.Add(c);
            if (c is MonoBehaviour)
                Player.Add((MonoBehaviour)c);
            return c;
        }

        // Finds an active object by its path from a root object; makes nothing.
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            GameObject root = sRoots.Find(g => g.name == parts[0] && g.activeSelf);
            Transform t = root == null ? null : root.transform;
            for (int i = 1; t != null && i < parts.Length; i++)
                t = t.Child(parts[i], false);
            return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in mComponents.ToArray())
                if (c is MonoBehaviour)
                    Player.Invoke((MonoBehaviour)c, methodName, value);
        }

        internal void DestroyTree()
        {
            mDestroyed = true;
            sRoots.Remove(this);
            foreach (Transform child in transform.mChildren)
                child.gameObject.DestroyTree();
            foreach (Component c in mComponents)
                c.mDestroyed = true;
        }
    }
}
