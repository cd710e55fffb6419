/*
 * Registers itself with GameMgr and returns any coin touching it to the pool.
 */
using UnityEngine;

public class TriggerHideCoin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameMgr.Instance.triggerHideCoin = gameObject;
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag("Coin"))
		{
			PoolManager.Instance.HideCoin(col.gameObject, true);
		}
	}
}
