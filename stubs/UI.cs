// Stand-in of the Unity engine's UI and of namespaces that the album scripts name in `using` lines
// alone: not the engine, nor the sign-in service.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Scrollbar : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    // Empty: no member of this namespace is used.
    public static class StandIn
    {
    }
}

namespace Facebook.Unity
{
    // Empty: the sign-in service is not rebuilt, and no member of it is used.
    public static class StandIn
    {
    }
}
