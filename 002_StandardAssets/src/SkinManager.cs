/*
 * GetSkin only activates the skin and head objects that are passed to it.
 */
using UnityEngine;

public class SkinManager : MonoBehaviour
{
	public void GetSkin(GameObject skin, GameObject head)
	{
		skin.SetActive(true);
		head.SetActive(true);
	}

	public GameObject myHeadSkin;
}
