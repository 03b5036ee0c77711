namespace PELRIRIA
{
	/// <summary>
	/// The game's settings and the last unlocked skin.
	/// </summary>
	public class GetData
	{
		public static GetData db = new GetData();

		public string lastSkinName;

		public bool checkSkin;

		public bool effect = true;

		public bool music = true;
	}
}
