/*
 * Four scene objects that together show one switch as on or off.
 */
using UnityEngine;

// A PausePopup switch's looks.
[System.Serializable]
public class OnOff {
    public GameObject onActive;
    public GameObject onInactive;
    public GameObject offActive;
    public GameObject offInactive;
}
