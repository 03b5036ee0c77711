/*
 * Each component records something on Awake: PathFinishScript stores itself in the static scr, and
 * ShopPanel stores its own transform in tr.
 */
using UnityEngine;

namespace PELRIRIA
{
	public class PathFinishScript : MonoBehaviour
	{
		public static PathFinishScript scr;

		public ShopPanel panelShop;

		private void Awake()
		{
			scr = this;
		}
	}

	public class ShopPanel : MonoBehaviour
	{
		[HideInInspector]
		public Transform tr;

		private void Awake()
		{
			tr = transform;
		}
	}
}
