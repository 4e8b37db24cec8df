using UnityEngine;

/// <summary>
/// The map where the mode and the level are picked.
/// </summary>
public class UIMapSelect : MonoBehaviour
{
	public static UIMapSelect _instance ;

	public GameObject MapUI ;

	void Awake ()
	{
		_instance = this ;
	}
}
