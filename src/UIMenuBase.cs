using UnityEngine;

/// <summary>
/// The menu's shared state.
/// </summary>
public class UIMenuBase : MonoBehaviour
{
	public static int CurrentSelectLevel ;  // the level picked in the menu
}
