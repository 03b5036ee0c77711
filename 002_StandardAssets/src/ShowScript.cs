/*
 * Activates its game object, then refreshes the display for a named skin.
 */
using UnityEngine;

public class ShowScript : MonoBehaviour
{
	public SkinValue[] skinValues;

	public void Refresh(string skinName)
	{
	}

	public void ShowUp(string skinName)
	{
		gameObject.SetActive(true);
		Refresh(skinName);
	}
}
