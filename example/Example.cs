// The example host: builds a scene of the scripts and plays a frame a line.
using UnityEngine;
using UnityEngine.UI;

public class Example {
    List<GameObject> scene;
    PausePopup popup;

    /// <summary>
    /// Load also runs on "restart", so construction and restart build the same scene.
    /// </summary>
    public Example() => Load();

    static void Main()
    {
        var example = new Example();
        // Each input line drives exactly one frame and prints one status line, until input ends.
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(example.Play(line));
    }

    public string Play(string line)
    {
        if (line == "pause")
            popup.gameObject.SetActive(true);
        if (line == "resume")
            popup.resumeButton.onClick.Invoke();
        if (line == "restart")
            Load();
        // A line starting with "on" is looked up by exact name as a public PausePopup method and
        // called with no arguments; a name with no such method does nothing, but the frame still
        // runs.
        if (line.StartsWith("on"))
            typeof(PausePopup).GetMethod(line)?.Invoke(popup, null);
        // Only the literal line "Escape" counts as a released key for this frame.
        GameObject.PlayFrame(scene, 0.25f, line == "Escape" ? KeyCode.Escape : KeyCode.None);
        // Lists, in scene order, each active object whose Renderer is absent or enabled, with any
        // Animator triggers joined by plus signs, as in "timeScale 0: hint bgms sounds
        // pausePopup+animate dim".
        return $"timeScale {Time.timeScale}:" + string.Concat(scene
            .Where(o => o.activeSelf && o.GetComponent<Renderer>()?.enabled != false)
            .Select(o => " " + string.Join("+", [o.name, .. o.GetComponent<Animator>()?.triggers ?? []])));
    }

    void Load()
    {
        // A fresh list drops the old objects, but PlayerPrefs and Time are static and carry over.
        scene = [];
        var blink = Add("hint").AddComponent<BlinkByTime>();
        blink.gameObject.AddComponent<Renderer>();
        // Fields set after AddComponent land after its Awake and, on an active object like this
        // one, after OnEnable too.
        blink.blinkStart = 1;
        blink.blinkSpeed = 0.5f;
        var music = Add("bgms").AddComponent<ActivePrefs>();
        music.prefsName = "MUSIC";
        music.defaultValue = 1;
        var sound = Add("sounds").AddComponent<ActivePrefs>();
        sound.prefsName = "SOUND";
        sound.defaultValue = 1;
        var pausePopup = Add("pausePopup", false);
        pausePopup.AddComponent<Animator>();
        pausePopup.AddComponent<AnimateOnEnable>();
        pausePopup.AddComponent<ActiveOnEnable>().go = Add("dim", false);
        popup = pausePopup.AddComponent<PausePopup>();
        popup.goBgms = music.gameObject;
        popup.goSounds = sound.gameObject;
        popup.music = Switch("music");
        popup.sound = Switch("sound");
        popup.resumeButton = new Button { onClick = () => pausePopup.SetActive(false) };
    }

    GameObject Add(string name, bool active = true)
    {
        scene.Add(new GameObject(name) { activeSelf = active });
        return scene[^1];
    }

    OnOff Switch(string name) => new OnOff {
        onActive = Add(name + "OnActive"),
        onInactive = Add(name + "OnInactive"),
        offActive = Add(name + "OffActive"),
        offInactive = Add(name + "OffInactive")
    };
}
