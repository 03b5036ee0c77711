using UnityEngine;

namespace PELRIRIA
{
	public class CrowdMember : MonoBehaviour
	{
		/// <summary>
		/// The crowd this member runs in.
		/// </summary>
		public PlayerScript cs => PlayerScript.scr;
	}
}
