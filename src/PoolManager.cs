using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the hidden AI cars and coins for reuse, and lists the active ones.
/// </summary>
public class PoolManager
{
	public static readonly PoolManager Instance = new PoolManager();

	public List<GameObject> carAIactive = new List<GameObject>();
	public List<GameObject> coinactive = new List<GameObject>();

	List<GameObject> hidden = new List<GameObject>();

	/// <summary>
	/// Forgets the hidden objects, which a scene load destroys.
	/// </summary>
	public void InitAllPool()
	{
		hidden.Clear();
	}

	public GameObject GetObject(string name, bool active)
	{
		return Get(name, active, carAIactive);
	}

	public GameObject GetCoin(string name, bool active)
	{
		return Get(name, active, coinactive);
	}

	public void HideCar(GameObject go, bool hide)
	{
		Hide(go, hide, carAIactive);
	}

	public void HideCoin(GameObject go, bool hide)
	{
		Hide(go, hide, coinactive);
	}

	GameObject Get(string name, bool active, List<GameObject> activeList)
	{
		GameObject go = hidden.Find(o => o.name == name);
		if (go != null)
		{
			hidden.Remove(go);
		}
		else
		{
			go = Object.Instantiate(Resources.Load(name)) as GameObject;
			go.name = name;
		}
		go.SetActive(active);
		activeList.Add(go);
		return go;
	}

	void Hide(GameObject go, bool hide, List<GameObject> activeList)
	{
		go.SetActive(!hide);
		if (hide && activeList.Remove(go))
		{
			hidden.Add(go);
		}
	}
}
