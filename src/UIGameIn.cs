using UnityEngine;

/// <summary>
/// The in-game UI.
/// </summary>
public class UIGameIn : MonoBehaviour
{
	public static UIGameIn instance ;

	public GameObject MineDesmantle ;  // the mine's defuse slider

	public GameObject SimpleTutorial ;  // the in-game tutorial popup

	public GameObject GameInUI ;

	public UISlider BloodSlider ;  // the health bar

	void Awake ()
	{
		instance = this ;
	}
}
