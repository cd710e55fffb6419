/*
 * Keeps the spawn point 200 units ahead of the player. It sends a police car after a player who
 * holds over 90% of max speed for more than 3 seconds. Awake resets the pools, and playerObj and
 * player must be set before FixedUpdate runs.
 */
using UnityEngine;

public class SpawnParent : MonoBehaviour {
	public GameObject prefabPoliceCar;
	public Transform startPoint;
	[HideInInspector]
	public GameObject playerObj;
	[HideInInspector]
	public LineCarControl player;
	public GameObject[] spawnCars;
	Vector3 temp;
	float highSpeedTime;

	GameObject policeCarObj;

	void Awake()
	{
		PoolManager.Instance.InitAllPool();
		PoolManager.Instance.carAIactive = new System.Collections.Generic.List<GameObject>();
		PoolManager.Instance.coinactive = new System.Collections.Generic.List<GameObject>();
	}
	void Start () {
		temp.x = transform.position.x;
		temp.y = transform.position.y;
		temp.z = transform.position.z;
	}

	void FixedUpdate () {
		temp.z = playerObj.transform.position.z + 200;
		transform.position = temp;
		// Time is counted only while no police car is active. With a MaxSpeed of 200, frames above
		// 180 add time and any slower frame resets it.
		if (null == policeCarObj || !policeCarObj.activeSelf)
		{
			if (player.CurrentSpeed > player.MaxSpeed*0.9F)
			{
				highSpeedTime += Time.deltaTime;
				if (highSpeedTime > 3)
				{
					CreatePoliceCar();
				}
			}else
			{
				highSpeedTime = 0;
			}
		}else
		{
			// A police car left more than 150 units behind is hidden for reuse.
			if (playerObj.transform.position.z - policeCarObj.transform.position.z > 150)
			{
				policeCarObj.SetActive(false);
			}
		}
	}

	void CreatePoliceCar()
	{
		// The car is created and given startPoint once, then reactivated on later calls, and
		// either way it starts 30 units behind the player.
		if (null == policeCarObj)
		{
			policeCarObj = Instantiate(prefabPoliceCar, playerObj.transform.position - new Vector3(0, 0, 30), playerObj.transform.rotation);
			policeCarObj.GetComponent<CarPolice>().init(startPoint);
		}else
		{
			policeCarObj.SetActive(true);
		}
		policeCarObj.transform.position = playerObj.transform.position - new Vector3(0, 0, 30);
		
	}

    public void SpawnCar()
	{
        for (int i = 0; i < spawnCars.Length; i++)
        {
            spawnCars[i].SetActive(true);
        }
	}
}
