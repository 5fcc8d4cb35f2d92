// Stand-in for the RCC car-controller asset, not the asset: its settings object and the two controller
// components that the game switches on and off. The driving itself is the engine's physics and is not
// rebuilt.
using UnityEngine;

public class RCC_Settings
{
    static RCC_Settings instance = new RCC_Settings();
    public static RCC_Settings Instance { get { return instance; } }
    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}

public class RCC_AICarController : MonoBehaviour
{
}

public class RCC_CarControllerV3 : MonoBehaviour
{
}
