/*
 * Fires the Animator's animate trigger every time this object is enabled, if one exists.
 */
using UnityEngine;

public class AnimateOnEnable : MonoBehaviour {
    private Animator anim;

    void Awake()
    {
        anim = GetComponent<Animator>();
    }

    void OnEnable()
    {
        if (anim)
        {
            anim.SetTrigger("animate");
        }
    }
}
