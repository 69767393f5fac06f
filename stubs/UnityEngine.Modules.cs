// Stand-in for Unity's scene, UI and ads modules: only what src/ calls.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string name) => Debug.Log("Scene " + (Application.loadedLevelName = name));
    }
}

namespace UnityEngine.UI
{
    /// There is no renderer: alpha is what CrossFadeAlpha fades to.
    public class Image : Component
    {
        public float fillAmount;
        public float alpha = 1f;

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
    }

    public class Text : Component { }
}

namespace UnityEngine.Advertisements { }
