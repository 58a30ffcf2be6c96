// Stand-in for the Unity engine's components (Component, Behaviour, Transform, MonoBehaviour) and its
// coroutines: only the members this project calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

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

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting this field calls no OnEnable or OnDisable here, unlike Unity's enabled property,
        /// which does.
        /// </summary>
        public bool enabled = true;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> mChildren = new List<Transform>();
        private Vector3 mEulerAngles;

        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        // Makes a missing child (active), as the game's prefabs would hold it.
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
                t = t.Child(part, true);
            return t;
        }

        internal Transform Child(string childName, bool make)
        {
            foreach (Transform child in mChildren)
                if (child.name == childName)
                    return child;
            if (!make)
                return null;
            GameObject go = new GameObject(childName);
            GameObject.sRoots.Remove(go);
            go.transform.parent = this;
            mChildren.Add(go.transform);
            return go.transform;
        }

        /// <summary>
        /// Only sums the angles into a field and turns nothing, unlike Unity's Rotate.
        /// </summary>
        public void Rotate(float x, float y, float z)
        {
            mEulerAngles = mEulerAngles + new Vector3(x, y, z);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool mStarted;

        // Runs to the first yield at once.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            Player.sCoroutines.Add(c);
            c.Step(0f);
            return c;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
                routine.mStopped = true;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in Player.sCoroutines)
                if (c.mRoutine == routine)
                    c.mStopped = true;
        }
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour mOwner;
        internal readonly IEnumerator mRoutine;
        internal bool mStopped;
        private float mWait;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            mOwner = owner;
            mRoutine = routine;
        }

        internal void Step(float deltaTime)
        {
            mWait -= deltaTime;
            // A small margin keeps frames of 1/30 s from missing a wait by a rounding error.
            if (mWait > 0.0001f)
                return;
            // Any value but WaitForSeconds waits one frame in this stub, so a yielded Coroutine
            // does not hold this one until it ends, as it does in Unity.
            if (mRoutine.MoveNext())
                mWait = mRoutine.Current is WaitForSeconds ? ((WaitForSeconds)mRoutine.Current).mSeconds : 0f;
            else
                mStopped = true;
        }
    }

    // Waits scaled time: it stands still while Time.timeScale is 0.
    public class WaitForSeconds
    {
        internal readonly float mSeconds;

        public WaitForSeconds(float seconds)
        {
            mSeconds = seconds;
        }
    }
}
