// Stand-in for the Unity engine (UnityEngine): only the members this game calls, for running it without Unity.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class RawImage : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
