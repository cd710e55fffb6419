/*
 * Awards 5 points and plays a sound when an AI car leaves this trigger while the player drives at
 * 80 or more and the game is not over.
 */
using UnityEngine;

public class TriggerScore : MonoBehaviour {
	AudioSource audioSource;
	// Use this for initialization
	void Start () {
		audioSource = GetComponent<AudioSource>();
		GameMgr.Instance.triggerScoreCar = gameObject;
	}

	void OnTriggerExit(Collider col)
	{
		if(col.tag == "AI" && GameMgr.Instance.currentSpeed >= 80f && !GameMgr.Instance.over){
			GameMgr.Instance.score += 5;
			GameMgr.Instance.UpdateScore();
			audioSource.Play();
		}
	}
}
