// Stand-in for the Unity engine's UI, scene management and events namespaces, and for the
// TextMeshPro package: the members that the game's scripts call. Advertisements, Analytics and
// Purchasing are only named by using lines, so they hold nothing that anything uses.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.black;
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();

        /// <summary>
        /// Its object's Image.
        /// </summary>
        public Image image
        {
            get { return GetComponent<Image>(); }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            calls.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>
        /// Build index to the code that fills that scene; the host fills it.
        /// </summary>
        public static Dictionary<int, Action> buildList = new Dictionary<int, Action>();
        internal static int active;
        internal static int pending = -1;

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = active };
        }
    }
}

namespace UnityEngine.Advertisements
{
    internal static class Empty
    {
    }
}

namespace UnityEngine.Analytics
{
    internal static class Empty
    {
    }
}

namespace UnityEngine.Purchasing
{
    internal static class Empty
    {
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text = "";
        public UnityEngine.Color color = UnityEngine.Color.white;
    }
}
