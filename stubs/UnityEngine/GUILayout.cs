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

        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption(GUILayoutOption.Type.Width, width);
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption(GUILayoutOption.Type.Height, height);
        }
    }

    public sealed class GUILayoutOption
    {
        internal enum Type
        {
            Width,
            Height
        }

        internal readonly Type type;
        internal readonly float value;

        internal GUILayoutOption(Type type, float value)
        {
            this.type = type;
            this.value = value;
        }
    }
}
