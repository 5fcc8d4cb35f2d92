using UnityEngine;

public class CarAIActive : MonoBehaviour {
		public GameObject AICar;
		public float Time;
	// Use this for initialization
	void Start () {
		// The car appears at once, and its AI driving turns on after Time seconds.
		AICar.SetActive (true);
		Invoke ("T1", Time);
	}

	void T1(){
		AICar.GetComponent<RCC_AICarController> ().enabled = true;
		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
