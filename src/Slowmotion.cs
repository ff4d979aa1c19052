/*
 * Slows time to 0.03 with a matching physics step and counts duration down in unscaled time, then
 * restores speed 1 and resets duration to 5.
 */
using UnityEngine;

public class Slowmotion : MonoBehaviour {
	public float duration; 
	float slowdownFactor = 0.03f;
	bool slowing;
	// Update is called once per frame
	void Update () {
		if (slowing) {
			duration -= Time.unscaledDeltaTime;
	
		}

		Time.timeScale = Mathf.Clamp (Time.timeScale, 0f, 1f);
		if (duration <= 0) {
			duration = 5;
			slowing = false;
			Time.timeScale = 1;
			Time.fixedDeltaTime = Time.timeScale * .02f;
		}
		if (slowing && Time.timeScale <= 0) {
			// Adds back the time just subtracted, so a pause does not use up slow motion.
			duration += Time.unscaledDeltaTime;
		}

	}
	public void SlowMotion(){
		slowing = true;
		Time.timeScale = slowdownFactor;
		Time.fixedDeltaTime = Time.timeScale * .02f;
	}
}
