/*
 * Drops a pooled coin near this object every 2 to 4 seconds (1 to 2 for the first), up to 50
 * active coins.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnCoin : MonoBehaviour {

	private float timer;
	private float restime;
	private bool can = true;
	List<GameObject> coinList = new List<GameObject>();
	void Start () {
	restime = Random.Range(1f, 2f);
	}
	
	void Update ()
	{
		timer += Time.deltaTime;
		if (timer >= restime && can)
		{
			if (PoolManager.Instance.coinactive.Count<50)
            { 
				GameObject coin = PoolManager.Instance.GetCoin("Coin", true);
				// Integer Random.Range gives an x offset from -2 to 6.
				coin.transform.position = transform.position + new Vector3(Random.Range(-2, 7), 0.7f, 0);
				coin.transform.rotation = transform.rotation;
			}
			timer = 0;
			restime = Random.Range(2f, 4f);
		}
	}
}
