using UnityEngine;

/// <summary>
/// Plays the road scene's sounds, loaded by name.
/// </summary>
public class SoundManager : SingleMono<SoundManager>
{
	AudioSource audioSource;

	protected override void Awake()
	{
		base.Awake();
		audioSource = GetComponent<AudioSource>();
	}

	public void PlayAudio(string name)
	{
		audioSource.clip = Resources.Load(name) as AudioClip;
		audioSource.Play();
	}
}
