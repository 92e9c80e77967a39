// Stand-in for the Unity engine's UI (UnityEngine.UI Text and Image): they hold what the game's
// scripts write; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }
}
