using UnityEngine;

/// <summary>
/// The player's car: drives along z by the pedals and steers sideways by the buttons or the tilt.
/// </summary>
public class LineCarControl : MonoBehaviour
{
	public float MaxSpeed;
	public float Brake;
	public float Acc;
	public float Fuel;
	public float CurrentSpeed;
	public int m_GearNum;
	/// <summary>
	/// The boost: while it is on and fuel is left, the car may pass MaxSpeed by half.
	/// </summary>
	public bool useFuel;

	public bool left, right, throttle, brake, reversing;

	public Camera backCamera;
	public AudioSource fuelAudioSource;
	public GameObject Body;

	void Update()
	{
		float step = Time.deltaTime * 10;
		bool boost = useFuel && Fuel > 0;
		if (throttle || boost)
		{
			CurrentSpeed += Acc * step;
		}
		if (brake)
		{
			CurrentSpeed -= Brake * step;
		}
		CurrentSpeed = Mathf.Clamp(CurrentSpeed, 0, boost ? MaxSpeed * 1.5f : MaxSpeed);
		m_GearNum = (int)(CurrentSpeed / 50);

		float steer = (right ? 1 : 0) - (left ? 1 : 0);
		if (SetManager.Instance.Control == SetManager.CONTROL_TILT)
		{
			steer = Input.acceleration.x;
		}
		Vector3 pos = transform.position;
		pos.x += steer * 5 * Time.deltaTime;
		pos.z += (reversing ? -CurrentSpeed : CurrentSpeed) * Time.deltaTime;
		transform.position = pos;
	}

	/// <summary>
	/// A coin is picked up; an AI car ends the race.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		GameMgr gameMgr = GameMgr.Instance;
		if (col.tag == "Coin")
		{
			gameMgr.coins++;
			gameMgr.UpdateCoin();
			PoolManager.Instance.HideCoin(col.gameObject, true);
		}
		else if (col.tag == "AI" && !gameMgr.over)
		{
			gameMgr.over = true;
			CurrentSpeed = 0;
			gameMgr.CarCollision();
		}
	}
}
