/*
 * Blinks this object's renderer forever after a starting delay.
 */
using UnityEngine;
using System.Collections;

public class BlinkByTime : MonoBehaviour {
	public float blinkSpeed;
	public float blinkStart;

	void Start () {
		StartCoroutine (Blink());
	}

    IEnumerator Blink()
    {
        yield return new WaitForSeconds(blinkStart);
        var rdr = GetComponent<Renderer>();
        while(true)
        {
            // Each flip waits blinkSpeed, so a full on-off cycle takes twice that.
            rdr.enabled = !rdr.enabled;
            yield return new WaitForSeconds(blinkSpeed);
        }
    }
}
