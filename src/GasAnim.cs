/*
 * In plays the GasAnim2 clip and Out plays the GasAnim clip on this object's Animation component.
 */
using UnityEngine;
using UnityEngine.UI;

public class GasAnim : MonoBehaviour {
    public void In()
    {
        GetComponent<Animation>().Play("GasAnim2");
    }
    public void Out()
    {
        GetComponent<Animation>().Play("GasAnim");
    }
}
