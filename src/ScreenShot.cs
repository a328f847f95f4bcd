/*
 * While A is held, saves a screenshot about every 0.1 seconds at four times screen resolution,
 * numbered from 0. Releasing A resets the timer and number.
 */
using UnityEngine;

public class ScreenShot : MonoBehaviour {

	public string saveName;
	private float time;
	private int i;

	void Start () {

	}

	void Update () {
		if (Input.GetKey (KeyCode.A)) {
			time += Time.deltaTime;
			if (time > 0.1f) {
				ScreenCapture.CaptureScreenshot ("C:/Users/User/Documents/Unity Projects/女風呂からの脱出/ScreenShot/" + saveName + i.ToString() + ".png", 4);
				time = 0.0f;
				i++;
			}
		}
		if (Input.GetKeyUp (KeyCode.A)) {
			time = 0.0f;
			i = 0;
		}
	}
}
