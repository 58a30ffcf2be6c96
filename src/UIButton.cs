using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A tappable element: a tap hands its gameObject to the bound handler unless it is disabled.
/// </summary>
public class UIButton : MonoBehaviour, IPointerClickHandler
{
    public delegate void VoidDelegate(GameObject go);

    private VoidDelegate mOnClick;
    private bool mDisabled;

    public Image image { get { return GetComponent<Image>(); } }

    public void OnBindEventClick(VoidDelegate onClick)
    {
        mOnClick = onClick;
    }

    public void Disable()
    {
        mDisabled = true;
    }

    public void Enable()
    {
        mDisabled = false;
    }

    public void SetPosition(Vector3 position)
    {
        transform.localPosition = position;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!mDisabled && mOnClick != null)
            mOnClick(gameObject);
    }
}
