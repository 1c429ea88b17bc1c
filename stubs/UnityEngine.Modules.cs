// A plain stand-in for Unity's UI and SceneManagement.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loaded; // the end scenes are not written

        public static void LoadScene(string name)
        {
            // Unity finishes a scene load in the next frame; this stub records the name and clears
            // every object at once.
            loaded = name;
            Engine.objects.Clear();
        }
    }
}
