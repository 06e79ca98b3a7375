// Plain stand-in for the Unity engine (not Unity's code): the frame loop that the engine runs
// (Engine), the scene loading it does (SceneManager) and its static services (Time, Debug,
// Application, Physics). The host registers a builder for each scene name.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameSeconds = 1f / 60f;
        public static readonly List<GameObject> gameObjects = new List<GameObject>();
        public static readonly List<Object> assets = new List<Object>();
        public static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();

        // Runs the given number of seconds in frames of 1/60 s: Start once, then Update and
        // LateUpdate on every enabled behaviour of an active GameObject.
        public static void Run(float seconds)
        {
            for (int _frame = (int)Math.Round(seconds / frameSeconds); _frame > 0; _frame--)
            {
                Time.unscaledDeltaTime = frameSeconds;
                Time.deltaTime = frameSeconds * Time.timeScale;
                Time.time += Time.deltaTime;
                Time.unscaledTime += frameSeconds;
                foreach (string _message in new[] { "Start", "Update", "LateUpdate" })
                    foreach (GameObject _gameObject in gameObjects.ToArray())
                        foreach (Component _component in _gameObject.components.ToArray())
                        {
                            if (!(_component is Behaviour _behaviour) || !_behaviour.enabled || !_behaviour.awoken
                                || _behaviour.destroyed || !_gameObject.activeInHierarchy) continue;
                            if (_message == "Start") { if (!_behaviour.started) { _behaviour.started = true; _behaviour.Send("Start"); } }
                            else if (_behaviour.started) _behaviour.Send(_message);
                        }
            }
        }

        // A fresh start: every object and asset destroyed, kept ones too, and the clock at zero.
        public static void Reset()
        {
            foreach (GameObject _gameObject in gameObjects.ToArray()) Object.Destroy(_gameObject);
            foreach (Object _asset in assets.ToArray()) Object.Destroy(_asset);
            Time.time = Time.unscaledTime = 0;
            Time.timeScale = 1;
        }
    }

    public static class Time
    {
        public static float deltaTime, unscaledDeltaTime, time, unscaledTime;
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        public static RuntimePlatform platform = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
        public static int targetFrameRate = -1;
        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SnakeIO");
    }

    public static class Physics
    {
        public static bool autoSyncTransforms = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        // Destroys every object not kept by DontDestroyOnLoad, builds the named scene through
        // the host's builder, then raises sceneLoaded.
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject _gameObject in Engine.gameObjects.ToArray())
                if (_gameObject.transform.parent == null && !_gameObject.keptOnLoad) Object.Destroy(_gameObject);
            Engine.sceneBuilders[sceneName]();
            sceneLoaded?.Invoke(new Scene { name = sceneName }, LoadSceneMode.Single);
        }
    }
}
