// Stand-ins for Unity's UI and scene manager, for Unity Ads (an ad service) and for the app store's
// billing that Purchaser buys through. None of them is rebuilt: each does the least the game needs.
using System;
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component { }

    /// <summary>Only the scroll state: the host's finger sets the position.</summary>
    public class ScrollRect : Component
    {
        public float horizontalNormalizedPosition;
        public Vector2 velocity;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Clears the scene but for objects kept by DontDestroyOnLoad, then builds the one the host registered.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject g in Host.objects.ToArray())
                if (g.transform.parent == null && !g.kept) Object.Destroy(g);
            Host.scene = sceneName;
            Host.loading = true;
            Host.scenes[sceneName]();
            Host.loading = false;
            foreach (MonoBehaviour b in Host.behaviours.ToArray())
                if (!b.awoken) Host.Wake(b);
        }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>An ad is always ready; showing one only counts it.</summary>
    public static class Advertisement
    {
        public static int shown;
        public static bool IsReady() => true;
        public static void Show() => shown++;
    }
}

namespace UnityEngine.Purchasing
{
    /// <summary>Billing is not rebuilt: every purchase is answered unpaid, unless a test's own call sets pays.</summary>
    public static class Store
    {
        internal static bool pays;
        public static void Buy(string productId, Action<bool> paid) => paid(pays);
    }
}
