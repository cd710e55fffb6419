using UnityEngine;

public class TriggerHideCar : MonoBehaviour {

	void Start () {
		GameMgr.Instance.triggerHideCar = gameObject;
	}
	/// <summary>
	/// AI cars that reach this trigger go back to the pool.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag("AI"))
		{
			PoolManager.Instance.HideCar(col.gameObject, true);
		}
	}
}
