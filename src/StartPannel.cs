/*
 * Shows the start screen when the object starts. After Time seconds it logs a level_start_V18
 * analytics event with the current CLevel, then swaps the start panel for the control buttons and
 * the timer panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class StartPannel : MonoBehaviour {

	public GameObject Time_Pannel,Next,Start_Pannel,Start_Point,ControlButtons;

	public float Time;

	// Use this for initialization
	void Start () {
		Next.SetActive (true);
		Start_Pannel.SetActive (true);
		Start_Point.SetActive (true);
		Invoke ("T1", Time);
	}

	void T1()
	{

		Analytics.CustomEvent("level_start_V18", new Dictionary<string, object>
			{
				{"level_index", PlayerPrefs.GetInt("CLevel")},
			});
		ControlButtons.SetActive (true);
		Time_Pannel.SetActive (true);
		Start_Pannel.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
