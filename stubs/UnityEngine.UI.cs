// A plain stand-in for the Unity engine's UI and scenes.
namespace UnityEngine.UI
{
    public class Scrollbar : Component { public float size; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static System.Action<int> build;
        public static void LoadScene(int index)
        {
            GameObject.scene.Clear();
            build(index);
        }
    }
}
