// Stand-in for the Unity engine: assets, sound, paths and mouse input, only what the project calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        /// <summary>
        /// Art and sound are not in the project: a blank placeholder named by the path.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new() => new T { name = path };
    }

    public class AudioSource : MonoBehaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public static class Application
    {
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CaltaDex");
    }

    public static class Input
    {
        private static readonly HashSet<int> pressed = new HashSet<int>();

        public static bool GetMouseButtonDown(int button) => pressed.Contains(button);

        /// <summary>
        /// The host presses a mouse button for the next frame.
        /// </summary>
        public static void PressMouseButton(int button) => pressed.Add(button);

        internal static void ReleaseAll() => pressed.Clear();
    }
}
