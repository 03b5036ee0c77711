/*
 * Awake stores the most recently woken instance in the static scr, alongside a collectBonus flag.
 */
using UnityEngine;

public class GameReward : MonoBehaviour
{
	private void Awake()
	{
		GameReward.scr = this;
	}

	public static GameReward scr;

	public bool collectBonus;
}
