// The plain Unity stand-in's UI and SceneManagement.
namespace UnityEngine.UI {
    public class Button { public Action onClick; }
}

namespace UnityEngine.SceneManagement { }
