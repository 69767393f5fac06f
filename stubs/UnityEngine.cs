// Stand-in for the Unity engine, not Unity: only what src/ and the start call. RunFrame runs a frame;
// Social stands in for the platform's sign-in and leaderboard service; AudioSource logs, not plays.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class GameObject
{
    private readonly List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        // Unity calls Awake and OnEnable inside AddComponent and Start before the first Update;
        // this stub defers all three to the next RunFrame.
        if (component is MonoBehaviour behaviour) MonoBehaviour.added.Add(behaviour);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    internal static readonly List<MonoBehaviour> added = new();
    private static readonly Dictionary<IEnumerator, float> resumeAt = new();
    private static float now;

    /// Advances the clock, wakes the components added since the last frame, resumes the due coroutines.
    public static void RunFrame()
    {
        now += Time.deltaTime;
        MonoBehaviour[] woken = added.ToArray();
        added.Clear();
        foreach (MonoBehaviour behaviour in woken)
            foreach (string name in new[] { "Awake", "OnEnable", "Start" }) behaviour.Call(name);
        foreach (IEnumerator routine in resumeAt.Keys.ToArray())
            if (resumeAt[routine] < now) Step(routine);
    }

    public void StartCoroutine(IEnumerator routine) => Step(routine);

    public void StartCoroutine(string methodName) => Step((IEnumerator)Call(methodName));

    private object Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

    private static void Step(IEnumerator routine)
    {
        if (routine.MoveNext()) resumeAt[routine] = now + ((routine.Current as YieldInstruction)?.wait ?? 0f);
        else resumeAt.Remove(routine);
    }
}

public class YieldInstruction
{
    internal float wait;
}

public class WaitForSeconds : YieldInstruction
{
    public WaitForSeconds(float seconds) => wait = seconds;
}

public class WaitForFixedUpdate : YieldInstruction { }

public static class Time
{
    /// <summary>
    /// This stub uses a fixed 0.02 s per frame, whereas Unity's deltaTime varies from frame to
    /// frame, so waits here map to exact frame counts.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static string loadedLevelName;
}

public static class PlayerPrefs
{
    private const string FileName = "PlayerPrefs.txt";

    private static Dictionary<string, int> Load() => File.Exists(FileName)
        ? File.ReadLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
        : new();

    public static int GetInt(string key) => Load().GetValueOrDefault(key);

    public static void SetInt(string key, int value)
    {
        Dictionary<string, int> ints = Load();
        ints[key] = value;
        File.WriteAllLines(FileName, ints.Select(pair => pair.Key + "=" + pair.Value));
    }
}

public class AudioClip
{
    public string name;
}

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) => Debug.Log("Played " + clip.name);
}

/// Signs in when the host has set its user name.
public class LocalUser
{
    public string userName = "";
    public bool underage;
    public bool authenticated;

    public string id => "id-" + userName;

    public void Authenticate(Action<bool> callback) => callback(authenticated = userName != "");
}

public static class Social
{
    public static readonly LocalUser localUser = new();
    private static readonly Dictionary<string, long> scores = new();

    public static void ReportScore(long score, string board, Action<bool> callback)
    {
        if (localUser.authenticated) scores[board] = score;
        callback(localUser.authenticated);
    }

    public static void ShowLeaderboardUI()
    {
        foreach (KeyValuePair<string, long> board in scores) Debug.Log("Leaderboard " + board.Key + ": " + board.Value);
    }
}
