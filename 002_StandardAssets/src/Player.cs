using UnityEngine;

public class Player : MonoBehaviour
{
	private void Awake()
	{
		Player.scr = this;
	}

	public static Player scr;

	public int gameMode;

	/// <summary>
	/// The saved wallet, the same key PlayerScript raises.
	/// </summary>
	public int coins => PlayerPrefs.GetInt("Punganew");
}
