using System;
using UnityEngine;

public class LevelScript : MonoBehaviour
{
	private void Awake()
	{
		LevelScript.scr = this;
	}

	public static LevelScript scr;

	public SkinManager[] skins;

	public LevelScript.Com[] com;

	public LevelScript.Com player;

	/// <summary>
	/// One racer of the level.
	/// </summary>
	[Serializable]
	public class Com
	{
		/// <summary>
		/// Same range MapScript gives the player.
		/// </summary>
		public void SetSpeed()
		{
			this.speed = UnityEngine.Random.Range(4.25f, 4.65f);
		}

		public int nextPos;

		public int skinMod;

		public float speed;
	}
}
