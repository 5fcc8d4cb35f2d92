using UnityEngine;

public class ActiveAnim : MonoBehaviour {
			public GameObject Car1,Car2;
			public float Time;
	// Use this for initialization
	void Start () {
		// Car1 shows at once, and Car2 replaces it after Time seconds.
		Invoke ("T1", Time);
		Car1.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void T1(){
		Car2.SetActive (true);
		Car1.SetActive (false);
		}
}
