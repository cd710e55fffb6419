/*
 * Spawns pooled AI cars at this object's position on a random timer. Spawning pauses while any AI
 * car is still inside this object's trigger.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnCar : MonoBehaviour {

	private float timer;
	private float restime;
	private bool can = true;
	private int[] aiCarIds = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
	List<GameObject> aiList = new List<GameObject>();
	void Start () {
	restime = Random.Range(1.5f, 3.5f);
	}
	
	void Update ()
	{
		timer += Time.deltaTime;
		// Once the wait has passed and the trigger is clear, one of ten car types is taken from
		// the pool unless 60 are active. The timer resets even when the cap blocks a spawn.
		if (timer > restime && can)
		{
						if (PoolManager.Instance.carAIactive.Count<60)
						{
							int r = Random.Range(0, aiCarIds.Length);
							GameObject car = PoolManager.Instance.GetObject("CarAI"+ aiCarIds[r],true);
							car.transform.position = transform.position;
							car.transform.rotation = transform.rotation;
							car.SendMessage("BeforeGetObject",SendMessageOptions.DontRequireReceiver);
						}
			timer = 0;
			// The next wait depends on the player's car, and any other car keeps the previous
			// wait.
			if(CarManager.Instance.currentCar.name == "CarOK1"){
				restime = Random.Range(1.5f, 2f);
			}
            if (CarManager.Instance.currentCar.name == "CarOK0" || CarManager.Instance.currentCar.name == "CarOK2")
            {
                restime = Random.Range(3f, 9f);
            }
        }
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "AI")
		{
			can = false;
			aiList.Add(col.gameObject);
		}
	}

	void OnTriggerExit(Collider col)
	{
		if (col.tag == "AI")
		{
			aiList.Remove(col.gameObject);
			if (aiList.Count == 0)
			{
				// Spawning resumes only after the last car leaves, with a fresh 3 to 5 second
				// wait.
				can = true;
				timer = 0;
				restime = Random.Range(3f, 5f);
			}
		}

	}
}
