//Stand-in for Unity's UI and ads: no ad service here
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; public Color color; }
    public class Slider : MonoBehaviour { public float value; }
}

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// IsReady is always false and Show does nothing, unlike Unity Ads.
    /// </summary>
    public static class Advertisement { public static bool IsReady() => false; public static void Show() { } }
}
