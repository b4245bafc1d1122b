// Stand-in for Unity's UI (namespace UnityEngine.UI), not the engine: a Text keeps what it would
// show and a Button whether it can be pressed; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color = Color.white;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
