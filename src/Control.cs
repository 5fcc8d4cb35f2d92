/*
 * Switches between three car-control layouts stored in PlayerPrefs by toggling the CB button
 * groups and the RCC steering settings. The Set methods only save the choice and raise
 * Control_Change. Update then applies whichever Control key is 1 on its next frame and clears the
 * flag.
 */
using UnityEngine;

public class Control : MonoBehaviour {

	public GameObject[] CB;
	public GameObject Car;
	private bool Control_Change;

	// Use this for initialization
	void Start () {
		Control_Change = true;
		// Until a layout has been chosen, "Controls" is not 1, so the steering-wheel layout
		// (CB[1]) is used.
		if (PlayerPrefs.GetInt("Controls") != 1) {
			CB [0].SetActive (false);
			CB [2].SetActive (false);
			CB [1].SetActive (true);
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			}
	}
	public void SetSteering(){
		Control_Change = true;
		PlayerPrefs.SetInt ("Controls", 1);
		PlayerPrefs.SetInt ("Control1", 1);
		PlayerPrefs.SetInt ("Control2", 0);
		PlayerPrefs.SetInt ("Control3", 0);
		Time.timeScale = 1;
	}

	public void SetTilt(){
		Control_Change = true;
		PlayerPrefs.SetInt ("Controls", 1);
		PlayerPrefs.SetInt ("Control1", 0);
		PlayerPrefs.SetInt ("Control2", 1);
		PlayerPrefs.SetInt ("Control3", 0);
		Time.timeScale = 1;
	}

	public void SetAcceleorometer(){
		Control_Change = true;
		PlayerPrefs.SetInt ("Controls", 1);
		PlayerPrefs.SetInt ("Control1", 0);
		PlayerPrefs.SetInt ("Control2", 0);
		PlayerPrefs.SetInt ("Control3", 1);
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// If no Control key is 1, the flag stays set and this check repeats every frame. If
		// several keys are 1, the later block wins.
		if (Control_Change) {
			if (PlayerPrefs.GetInt ("Control1") == 1) {
				CB [0].SetActive (false);
				CB [2].SetActive (false);
				CB [1].SetActive (true);
				RCC_Settings.Instance.useAccelerometerForSteering = false;
				RCC_Settings.Instance.useSteeringWheelForSteering = true;
				Time.timeScale = 1;
				Control_Change = false;
			}

			if (PlayerPrefs.GetInt ("Control2") == 1) {
				RCC_Settings.Instance.useAccelerometerForSteering = true;
				RCC_Settings.Instance.useSteeringWheelForSteering = false;
				CB [1].SetActive (false);
				CB [2].SetActive (true);
				CB [0].SetActive (false);
				Time.timeScale = 1;
				Control_Change = false;
			}

			// The third layout turns off both accelerometer and steering-wheel steering in the RCC
			// settings.
			if (PlayerPrefs.GetInt ("Control3") == 1) {
	
				CB [0].SetActive (true);
				CB [1].SetActive (false);
				CB [2].SetActive (false);
				RCC_Settings.Instance.useAccelerometerForSteering = false;
				RCC_Settings.Instance.useSteeringWheelForSteering = false;
				Time.timeScale = 1;
				Control_Change = false;
			}
		}

	}
}
