/*
 * Shows or hides this object at start from a saved setting.
 */
using UnityEngine;

public class ActivePrefs : MonoBehaviour {
    public string prefsName;
    public int defaultValue;

    void Start()
    {
        // Any nonzero value shows it.
        if (PlayerPrefs.GetInt(prefsName, defaultValue) == 0)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
    }
}
