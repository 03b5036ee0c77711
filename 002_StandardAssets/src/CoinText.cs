/*
 * Registers itself as a static instance so that Refresh can show the player's coin count from
 * anywhere.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinText : MonoBehaviour
{
	private void Awake()
	{
		CoinText.scr = this;
	}

	public void Refresh()
	{
		this.txt.text = Player.scr.coins.ToString();
	}

	public static CoinText scr;

	public Text txt;
}
