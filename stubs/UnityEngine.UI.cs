// Stand-in for the engine's UI controls (namespace UnityEngine.UI): an Image's color and sprite,
// a Toggle's state. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }
}
