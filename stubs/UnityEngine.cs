// Stand-in for the Unity engine: only the members that the plugin, the game and the host's loop use.
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        public static string version => Assembly.GetEntryAssembly()?.GetName().Version?.ToString();
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;
        public void SetActive(bool value) => activeSelf = value;
    }

    public class MonoBehaviour
    {
        public GameObject gameObject { get; } = new GameObject();
    }
}
