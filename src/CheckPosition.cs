using UnityEngine;

public class CheckPosition : MonoBehaviour {
		public Transform Object;
		public float Position_X, Position_Y, Position_Z, Rotation_X, Rotation_Y,Rotation_Z;
	// Use this for initialization
	void Start () {
		// Local values are relative to Object's parent; the rotation is Euler angles in degrees.
		Object.transform.localPosition = new Vector3(Position_X,Position_Y,Position_Z);
		Object.transform.localEulerAngles = new Vector3(Rotation_X, Rotation_Y, Rotation_Z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
