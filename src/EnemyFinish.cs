/*
 * When a car tagged "Enemy" reaches this trigger, it marks the race lost and raises
 * DestroyEnemy.Enemy. After Time seconds it freezes the enemy car by disabling its AI, its
 * controller and its physics.
 */
using UnityEngine;

public class EnemyFinish : MonoBehaviour {
	public GameObject Finsih_Point;
	public GameObject Lose_Point;
	public GameObject EnemyCar;
	public float Time;
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Enemy") {
						Lose_Point.SetActive (true);
						Finsih_Point.SetActive (false);
						DestroyEnemy.Enemy = true;
						Invoke ("T1", Time);
				}
	}

	void T1(){
		EnemyCar.GetComponent<RCC_AICarController>().enabled = false;
		EnemyCar.GetComponent<Rigidbody>().isKinematic = true;
		EnemyCar.GetComponent<RCC_CarControllerV3>().enabled = false;
	}
	
}
