// Stand-in for the Unity engine's UI (not the engine itself): the text, image and button members
// the game's scripts read and set. Nothing is drawn; the host calls a button's handler directly.
namespace UnityEngine.UI
{
    public sealed class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public sealed class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }

    public sealed class Button : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
        /// <summary>The image on the button's own object.</summary>
        public Image image => GetComponent<Image>();
    }
}
