using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A state of the game and the UI pages it has made, one of each type.
/// </summary>
public class GameState
{
    private Dictionary<Type, UIBoxBase> mPages = new Dictionary<Type, UIBoxBase>();

    public T CreateAndGetUIPage<T>(object data = null, UIBoxBase box = null) where T : UIBoxBase
    {
        return (T)CreateAndGetUIPage(typeof(T), data, box);
    }

    /// <summary>
    /// The first call makes the page as a hidden root object named after its type; every call hands it
    /// the data.
    /// </summary>
    protected UIBoxBase CreateAndGetUIPage(Type type, object data = null, UIBoxBase box = null)
    {
        UIBoxBase page;
        if (!mPages.TryGetValue(type, out page))
        {
            GameObject go = new GameObject(type.Name);
            page = (UIBoxBase)go.AddComponent(type);
            go.SetActive(false);
            mPages[type] = page;
        }
        page.SetStateData(data, box);
        return page;
    }

    public T GetUIPage<T>() where T : UIBoxBase
    {
        UIBoxBase page;
        mPages.TryGetValue(typeof(T), out page);
        return page as T;
    }

    public virtual void OnEnter() { }

    public void OnLeave()
    {
        foreach (UIBoxBase page in mPages.Values)
            GameObject.Destroy(page.gameObject);
        mPages.Clear();
    }
}
