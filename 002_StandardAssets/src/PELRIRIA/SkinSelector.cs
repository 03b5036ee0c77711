using UnityEngine;

namespace PELRIRIA
{
	/// <summary>
	/// The player's skins; the selected one is saved as "skinId", which HatsScript reads.
	/// </summary>
	public class SkinSelector : MonoBehaviour
	{
		public GameObject[] skins;

		public void SkinSelect()
		{
			for (int i = 0; i < skins.Length; i++)
			{
				if (skins[i].name == GetData.db.lastSkinName)
				{
					PlayerPrefs.SetInt("skinId", i);
					return;
				}
			}
		}

		public void Ren()
		{
			int skinId = PlayerPrefs.GetInt("skinId");
			for (int i = 0; i < skins.Length; i++)
			{
				skins[i].SetActive(i == skinId);
			}
		}
	}
}
