/*
 * Puts the given string on this object's UI Text component.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIText : MonoBehaviour
{
    public void SetText(string text)
    {
        GetComponent<Text>().text = text;
    }
}
