// Stand-in for the Unity engine, which can't be had here: only the members that src/ calls, plus the
// few that the start (host/) needs to play the Unity player's part (PlayerLoop.RunFrame, Input.Press,
// the sceneLoaded and quitting events). Nothing is drawn and no sound is played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class MonoBehaviour
    {
        // The scripts of the loaded scene, in the order they were added.
        internal static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        internal bool started;

        /// <summary>
        /// Returns void, unlike Unity's Coroutine; after the first step, each later step runs once
        /// per frame after Update and the yielded value is ignored, so WaitForEndOfFrame waits
        /// exactly one frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add(routine);
            }
        }

        // Unity calls a script's messages (Awake, Start, Update...) by name, whether private or public.
        internal void Send(string message)
        {
            if (live.Contains(this))
            {
                GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
            }
        }
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var script = new T();
            MonoBehaviour.live.Add(script);
            script.Send("Awake");
            return script;
        }
    }

    public static class PlayerLoop
    {
        // One frame: Start for the scripts not yet started, FixedUpdate and Update, then one step of
        // each running coroutine.
        public static void RunFrame()
        {
            Input.NextFrame();
            var scripts = MonoBehaviour.live.ToArray();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Send("Start");
            }
            foreach (var script in scripts)
            {
                // FixedUpdate runs exactly once per frame here, whereas Unity runs it zero or more
                // times to keep a fixed timestep.
                script.Send("FixedUpdate");
                script.Send("Update");
            }
            foreach (var script in scripts.Where(MonoBehaviour.live.Contains))
            {
                script.coroutines.RemoveAll(routine => !routine.MoveNext());
            }
        }
    }

    public class AudioSource
    {
        public bool mute;

        /// <summary>
        /// Empty: unlike Unity, nothing is played after the delay.
        /// </summary>
        public void PlayDelayed(float delay)
        {
        }
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static event Action quitting;

        public static int loadedLevel => SceneManager.GetActiveScene().buildIndex;

        /// <summary>
        /// Only raises quitting, unlike Unity, which closes the player; here the process runs on
        /// until the host loop sees the flag.
        /// </summary>
        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public static class Time
    {
        internal static readonly Stopwatch sinceLevelLoad = Stopwatch.StartNew();
        public static float timeScale = 1;

        public static float timeSinceLevelLoad => (float)sinceLevelLoad.Elapsed.TotalSeconds;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        static KeyCode? pressed, down;

        // For the start: the key goes down in the next frame.
        public static void Press(KeyCode key)
        {
            pressed = key;
        }

        public static bool GetKeyDown(KeyCode key) => down == key;

        internal static void NextFrame()
        {
            down = pressed;
            pressed = null;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Kept in playerprefs.txt in the working directory, one key=value a line.
    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.txt";

        static readonly Dictionary<string, string> prefs = File.Exists(FileName)
            ? File.ReadLines(FileName).Where(line => line.Contains('=')).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0].Trim(), pair => pair[1].Trim())
            : new Dictionary<string, string>();

        static void Save()
        {
            File.WriteAllLines(FileName, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static string GetString(string key, string defaultValue = "") => prefs.GetValueOrDefault(key, defaultValue);

        /// <summary>
        /// Parses whatever string is stored, so a value saved with SetString reads back as a
        /// number; Unity keeps ints and strings apart and gives the default.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0) => int.TryParse(GetString(key), out var value) ? value : defaultValue;

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
            Save();
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void DeleteAll()
        {
            prefs.Clear();
            Save();
        }
    }

    // A real ICMP echo, but never to the address the script names: to the PING_ADDRESS setting, else 127.0.0.1.
    public class Ping
    {
        readonly Task<PingReply> reply;

        public Ping(string address)
        {
            reply = new System.Net.NetworkInformation.Ping().SendPingAsync(Environment.GetEnvironmentVariable("PING_ADDRESS") ?? "127.0.0.1");
        }

        public bool isDone => reply.IsCompletedSuccessfully && reply.Result.Status == IPStatus.Success;
    }

    public static class Social
    {
        public static ISocialPlatform Active;

        public static ILocalUser localUser => Active.localUser;

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ShowAchievementsUI()
        {
            Active.ShowAchievementsUI();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        // A scene gets its build index the first time it loads.
        static readonly List<string> scenes = new List<string>();
        static Scene active;

        // Tells the start which scene's objects to build.
        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex)
        {
            // The index is the scene's order of first load by name, not the Build Settings order,
            // and an index never loaded throws ArgumentOutOfRangeException.
            LoadScene(scenes[sceneBuildIndex]);
        }

        public static void LoadScene(string sceneName)
        {
            if (!scenes.Contains(sceneName))
            {
                scenes.Add(sceneName);
            }
            active = new Scene { name = sceneName, buildIndex = scenes.IndexOf(sceneName) };
            MonoBehaviour.live.ForEach(script => script.Send("OnDestroy"));
            MonoBehaviour.live.Clear();
            Time.sinceLevelLoad.Restart();
            sceneLoaded?.Invoke(active);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
    }
}
