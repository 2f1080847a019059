// Stand-in for Unity's Application, Screen, SleepTimeout and ScreenCapture.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        private static readonly string defaultDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program");
        private static string dataPath = defaultDataPath;

        public static bool isMobilePlatform => EngineHost.IsMobilePlatform;
        public static int targetFrameRate { get; set; } = -1;

        // PlayerPrefs live in this folder, so a new folder means reading them again from there.
        public static string persistentDataPath
        {
            get { return dataPath; }
            set
            {
                if (value != dataPath)
                {
                    dataPath = value;
                    PlayerPrefs.Forget();
                }
            }
        }

        internal static void Reset()
        {
            dataPath = defaultDataPath;
            targetFrameRate = -1;
        }
    }

    public static class Screen
    {
        // Hosts may set the size; cameras and the UI read it.
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

        internal static void Reset()
        {
            width = 1920;
            height = 1080;
            sleepTimeout = SleepTimeout.SystemSetting;
        }
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class ScreenCapture
    {
        // Nothing is rendered, so the picture is an empty file; a missing folder is an error.
        public static void CaptureScreenshot(string filename)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(filename));
            if (!Directory.Exists(folder))
            {
                Debug.LogError("ScreenCapture: the folder '" + folder + "' does not exist, '" + filename + "' was not written.");
                return;
            }
            File.WriteAllBytes(filename, new byte[0]);
        }
    }
}
