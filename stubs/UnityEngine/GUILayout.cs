// Stand-in for Unity's GUILayout: nothing is drawn; buttons answer presses made with EngineHost.PressGUIButton.
namespace UnityEngine
{
    public static class GUILayout
    {
        // True once for each press of a button with this text.
        public static bool Button(string text, params GUILayoutOption[] options)
        {
            return EngineHost.TakeGUIPress(text);
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption();
        }
    }

    // Nothing is laid out, so the size asked for is not kept.
    public sealed class GUILayoutOption
    {
        internal GUILayoutOption()
        {
        }
    }
}
