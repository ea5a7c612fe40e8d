// Stand-in for the Unity engine (UnityEngine): only the members this game calls, for running it without Unity.
namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static bool tapped;
        static Touch touch;

        public static int touchCount => tapped ? 1 : 0;
        public static Touch GetTouch(int index) => touch;
        public static Vector3 mousePosition { get; private set; }

        /// <summary>Stand-in extra: for the next frame only, one touch ends at that screen position.</summary>
        public static void Tap(Vector2 screenPosition)
        {
            touch = new Touch { position = screenPosition, phase = TouchPhase.Ended };
            tapped = true;
            mousePosition = screenPosition;
        }

        internal static void EndFrame() => tapped = false;

        internal static void Clear()
        {
            tapped = false;
            touch = default;
            mousePosition = default;
        }
    }
}
