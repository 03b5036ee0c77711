/*
 * Keeps tuning values in statics shared by all instances. When the static once flag is set, Awake
 * clears it and destroys this object, and the values stay as they were.
 */
using System;
using UnityEngine;

public class Settings : MonoBehaviour
{
	private void Awake()
	{
		if (Settings.once)
		{
			Settings.sens = Settings.sens;
			Settings.moveSpeed = Settings.moveSpeed;
			Settings.maxFusionScale = Settings.maxFusionScale;
			Settings.mul = Settings.mul;
			Settings.once = false;
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public static float sens;

	public static float moveSpeed;

	public static float maxFusionScale;

	public static float mul;

	private static bool once;
}
