// Stand-in for two Unity namespaces that the game names in `using` lines and takes nothing from.
namespace UnityEngine.SceneManagement { internal static class Unused { } }
namespace UnityEngine.EventSystems { internal static class Unused { } }
