// A plain stand-in for the Unity engine's UI and scenes; the host hands in its scene loader.
namespace UnityEngine.UI
{
    public class Scrollbar : Component { public float size; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { public static System.Action<int> LoadScene; }
}
