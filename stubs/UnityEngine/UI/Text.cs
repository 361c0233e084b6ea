// Stand-in for the Unity engine: a UI text, kept as a string.

namespace UnityEngine.UI
{
    /// <summary>
    /// A line of text that a scoreboard row shows.
    /// </summary>
    public class Text : Component
    {
        public string text;
    }
}
