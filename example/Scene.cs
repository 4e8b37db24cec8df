using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does Unity's part for the example and the tests: a scene is built in code as a scene file would
/// hold it, its scripts are woken, and frames run with the clock moving.
/// </summary>
public class Scene
{
	public const float FrameTime = 0.25f;

	List<GameObject> scripted = new List<GameObject> ();

	public Scene ()
	{
		GameObject.ClearScene ();
	}

	protected GameObject Add (string name, GameObject parent, bool active)
	{
		GameObject gameObject = new GameObject (name);
		if (parent != null)
		{
			gameObject.transform.parent = parent.transform;
		}
		gameObject.SetActive (active);
		return gameObject;
	}

	protected Component Script (GameObject gameObject, string className)
	{
		if (!scripted.Contains (gameObject))
		{
			scripted.Add (gameObject);
		}
		return gameObject.AddComponent (className);
	}

	public void Awake ()
	{
		foreach (GameObject gameObject in scripted)
		{
			gameObject.SendMessage ("Awake");
		}
	}

	/// <summary>
	/// One frame: the clock moves, the physics sends its messages, then each active script updates.
	/// </summary>
	public void Frame ()
	{
		Time.time += FrameTime;
		Physics ();
		foreach (GameObject gameObject in scripted)
		{
			if (gameObject.activeInHierarchy)
			{
				gameObject.SendMessage ("Update");
			}
		}
	}

	protected virtual void Physics ()
	{
	}
}
