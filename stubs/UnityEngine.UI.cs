// Stand-in for Unity's UI components (UnityEngine.UI): only the members that src/ calls. Nothing is
// drawn; a reader sees a text, image or button through these values and its object's activeSelf.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
