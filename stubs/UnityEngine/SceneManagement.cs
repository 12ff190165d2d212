// Plain stand-in for the Unity engine's scene loading, not the engine itself: the scenes are the
// ones registered in Motor.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Motor.Cargar(sceneBuildIndex);
        }

        public static void LoadScene(string sceneName)
        {
            Motor.Cargar(sceneName);
        }
    }
}
