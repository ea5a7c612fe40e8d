// Stand-in for the Unity engine (UnityEngine): only the members this game calls, for running it without Unity.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        public float normalizedTime { get; internal set; }
    }

    /// <summary>Every state lasts one second; time counts from Play or from the object being shown.</summary>
    public class Animator : Behaviour
    {
        double startTime = EngineLoop.now;

        // 32-bit FNV-1a over the UTF-16 code units.
        public static int StringToHash(string name)
        {
            unchecked
            {
                uint hash = 2166136261;
                foreach (char ch in name)
                {
                    hash ^= ch;
                    hash *= 16777619;
                }
                return (int)hash;
            }
        }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            startTime = EngineLoop.now - normalizedTime;
        }

        internal void Restart() => startTime = EngineLoop.now;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) =>
            new AnimatorStateInfo { normalizedTime = (float)(EngineLoop.now - startTime) };
    }

    public class Animation : Behaviour
    {
        public bool Play() => true;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var c in EngineLoop.components)
                    if (c is Camera cam && cam.enabled && cam.gameObject.activeInHierarchy) return cam;
                return null;
            }
        }

        // Screen and world coordinates are the same here.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}
