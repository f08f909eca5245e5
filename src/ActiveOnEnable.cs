/*
 * Switches the assigned object on and off whenever this component is enabled or disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveOnEnable : MonoBehaviour {
    public GameObject go;

    void OnEnable()
    {
        if(go!=null)
            go.SetActive(true);
    }

    void OnDisable()
    {
        if (go != null)
            go.SetActive(false);
    }
}
