using UnityEngine;

/// <summary>
/// The player, on the Player-tagged object; its health is static so the UI and the mine can reach it.
/// </summary>
public class Player : MonoBehaviour
{
	public static int CurLifeValue ;  // out of 100

	void Awake ()
	{
		CurLifeValue = 100 ;
	}
}
