// A plain stand-in for the Unity engine: only what src/ and example/ use.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { None, Escape }

public class Component {
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static implicit operator bool(Component component) => component != null;

    /// <summary>
    /// Only non-public instance methods are found, so a public Start or Update is never called
    /// here, unlike Unity, which calls them whatever their access.
    /// </summary>
    internal void Send(string message) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class MonoBehaviour : Component {
    bool started;
    IEnumerator routine; // one a script, as src/ needs
    float wake;

    public void StartCoroutine(IEnumerator routine)
    {
        this.routine = routine;
        if (routine.MoveNext())
            wake = Time.time + ((WaitForSeconds)routine.Current).seconds;
    }

    internal void Frame()
    {
        if (!started)
            Send("Start");
        started = true;
        Send("Update");
        if (routine != null && wake <= Time.time)
            StartCoroutine(routine);
    }
}

public class GameObject(string name) {
    public string name = name;
    public bool activeSelf = true;
    List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        // Awake is sent even to an inactive object here, while Unity waits until it is activated.
        component.Send("Awake");
        if (activeSelf)
            component.Send("OnEnable");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        if (value == activeSelf)
            return;
        activeSelf = value;
        foreach (var component in components)
            component.Send(value ? "OnEnable" : "OnDisable");
    }

    public static void PlayFrame(List<GameObject> scene, float step, KeyCode released)
    {
        Time.time += step * Time.timeScale;
        Input.released = released;
        foreach (var script in scene.SelectMany(o => o.components.OfType<MonoBehaviour>()))
            if (script.gameObject.activeSelf)
                script.Frame();
    }
}

public class Renderer : Component {
    public bool enabled = true;
}

public class Animator : Component {
    public List<string> triggers = new();

    public void SetTrigger(string name) => triggers.Add(name);
}

public static class PlayerPrefs {
    static Dictionary<string, int> values = new();

    public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);

    public static void SetInt(string key, int value) => values[key] = value;
}

public static class Time {
    public static float timeScale = 1, time;
}

public static class Input {
    internal static KeyCode released;

    public static bool GetKeyUp(KeyCode key) => key == released;
}

public class WaitForSeconds(float seconds) {
    public float seconds = seconds;
}
