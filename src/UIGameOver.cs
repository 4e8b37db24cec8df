using UnityEngine;

/// <summary>
/// The game-over screen: shown when a "showGameOver" message comes, true for a win.
/// </summary>
public class UIGameOver : MonoBehaviour
{
	public static UIGameOver _instance ;

	public GameObject GameOverUI ;

	public bool IsWin ;

	void Awake ()
	{
		_instance = this ;
		Messenger<bool>.AddListener ("showGameOver", ShowGameOver);
	}

	void ShowGameOver (bool isWin)
	{
		IsWin = isWin ;
		GameOverUI.SetActive (true);
	}
}
