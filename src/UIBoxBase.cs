using UnityEngine;

/// <summary>
/// A UI page: OnCreate once when it is made, OnShow and OnHide each time it is shown and hidden.
/// </summary>
public class UIBoxBase : MonoBehaviour
{
    public bool pIsShow { get { return gameObject.activeSelf; } }

    void Awake()
    {
        OnCreate();
    }

    protected virtual void OnCreate() { }

    protected virtual void OnShow() { }

    protected virtual void OnHide() { }

    public virtual void SetStateData(object data, UIBoxBase box = null) { }

    public T GetElement<T>(string path) where T : Component
    {
        return transform.Find(path).GetComponent<T>();
    }

    public void Show()
    {
        if (pIsShow)
            return;
        gameObject.SetActive(true);
        OnShow();
    }

    public void Hide()
    {
        if (!pIsShow)
            return;
        OnHide();
        gameObject.SetActive(false);
    }
}
