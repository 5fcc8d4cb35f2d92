/*
 * Applies the six inspector values to Object once at Start as its local position and local Euler
 * angles, so the pose is relative to its parent. Update is empty.
 */
using UnityEngine;

public class RccMainCameraPosition : MonoBehaviour {
    public Transform Object;
    public float Position_X;
    public float Position_Y;
    public float Position_Z;
    public float Rotation_X;
    public float Rotation_Y;
    public float Rotation_Z;
    // Use this for initialization
    void Start()
    {
        Object.transform.localPosition = new Vector3(Position_X, Position_Y, Position_Z);
        Object.transform.localEulerAngles = new Vector3(Rotation_X, Rotation_Y, Rotation_Z);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
