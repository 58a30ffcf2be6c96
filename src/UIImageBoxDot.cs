using UnityEngine;
using UnityEngine.UI;

namespace UGUI
{
    /// <summary>
    /// One day's item of the sign-in: its reward icon, count and tip, and a "Got" mark once claimed.
    /// </summary>
    public class UIImageBoxDot : MonoBehaviour
    {
        public int Index;
        public bool AlreadyGetFlag;

        // The last flag is the caller's; the item has nothing that uses it.
        public void InitInfo(int num, string icon, bool got, int index, string tips, bool enable)
        {
            transform.Find("Icon").GetComponent<Image>().sprite = ObjectLoader.GetSpriteBySpriteHolder(icon);
            transform.Find("Num").GetComponent<Text>().text = num.ToString();
            transform.Find("Tips").GetComponent<Text>().text = tips;
            Index = index;
            AlreadyGet(got);
        }

        public void AlreadyGet(bool got)
        {
            AlreadyGetFlag = got;
            transform.Find("Got").gameObject.SetActive(got);
        }
    }
}
