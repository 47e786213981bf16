// Stand-ins for Unity's SceneManager and UI Text, not Unity's code.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static List<GameObject> objects = new();
        public static object asked;
        public static void LoadSceneAsync(int sceneBuildIndex) => LoadScene(sceneBuildIndex);

        public static void LoadScene(object scene)
        {
            // Only clears objects and records the request, unlike Unity.
            objects.Clear();
            asked = scene;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
