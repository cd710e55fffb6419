using UnityEngine;

/// <summary>
/// The police car: drives after the player along the road, in its start point's lane, at the
/// player's top speed.
/// </summary>
public class CarPolice : MonoBehaviour
{
	Transform startPoint;

	public void init(Transform startPoint)
	{
		this.startPoint = startPoint;
	}

	void Update()
	{
		Vector3 pos = transform.position;
		pos.x = startPoint.position.x;
		pos.z += GameMgr.Instance.lineCarControl.MaxSpeed * Time.deltaTime;
		transform.position = pos;
	}
}
