// Stand-in for the Unity engine's UI components (UnityEngine.UI.Image and Text): no renderer, only
// the values the scripts read and write.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;

        // Clamped to 0..1, as the engine clamps it.
        public float fillAmount
        {
            get => fill;
            set => fill = System.Math.Clamp(value, 0, 1);
        }

        public Color color { get; set; } = new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}
