/*
 * Puts the given sprite on this object's UI Image component.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIImage : MonoBehaviour
{
    public void SetSprit(Sprite sprite)
    {
        GetComponent<Image>().sprite = sprite;
    }
}
