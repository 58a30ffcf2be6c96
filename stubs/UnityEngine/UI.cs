// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.EventSystems): only the members this
// project calls. A tap on an object calls OnPointerClick on its components.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Sprite overrideSprite;
        public Material material;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
