using UnityEngine;

public class DestroyEnemy2 : MonoBehaviour {

	public static bool Enemy = false;
	public GameObject EnemyCar;

	// Use this for initialization
	void Start () {
		Enemy = false;
	}
	
	// Update is called once per frame
	void Update () {
		// EnemyFinish2 sets this flag and it clears on the next frame; nothing else reads it here.
		if (Enemy) {
			Enemy = false;
		}
	}
}
