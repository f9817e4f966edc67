// Stand-in for Unity's engine API: the UI components that the scripts read and write.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color = Color.black;
        public int fontSize;
        public Font font;
    }

    public class Slider : Component
    {
        public float value;
    }
}
