/*
 * Awake publishes its object through static obj; the last instance to wake wins.
 */
using UnityEngine;

public class StickmanSpawn : MonoBehaviour
{
	public static GameObject obj;

	private void Awake()
	{
		obj = gameObject;
	}
}
