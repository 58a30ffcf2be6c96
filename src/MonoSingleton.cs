using UnityEngine;

/// <summary>
/// A behaviour singleton on a root object named after its type, found or made on first use.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T mInstance;

    public static T Instance
    {
        get
        {
            if (!mInstance)
            {
                GameObject go = GameObject.Find(typeof(T).Name);
                if (!go)
                    go = new GameObject(typeof(T).Name);
                mInstance = go.GetComponent<T>();
            }
            return mInstance;
        }
    }
}
