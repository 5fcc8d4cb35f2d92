/*
 * When an object tagged Player enters this trigger, waits Time seconds, then shows Finish_Point
 * and hides Start_Point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class StartPoint : MonoBehaviour
{

    public GameObject Start_Point, Finish_Point;
    public float Time;
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Invoke("T1", Time);
        }
    }

    void T1()
    {
        Finish_Point.SetActive(true);
        Start_Point.SetActive(false);
    }
}
