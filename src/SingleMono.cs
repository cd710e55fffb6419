using UnityEngine;

/// <summary>
/// Base for presenters and scene managers: the live one is reached through the static Instance,
/// which Awake sets.
/// </summary>
public class SingleMono<T> : MonoBehaviour where T : SingleMono<T>
{
	public static T Instance;

	protected virtual void Awake()
	{
		Instance = (T)this;
	}
}
