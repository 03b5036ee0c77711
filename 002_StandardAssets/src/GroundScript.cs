/*
 * Stores its transform in a static so SetSacle can resize the ground: x is set to width and z
 * grows by the given amount on each call.
 */
using UnityEngine;

public class GroundScript : MonoBehaviour
{
	private void Awake()
	{
		GroundScript.scr = this;
		GroundScript.tr = base.transform;
	}

	public static void SetSacle(float z)
	{
		GroundScript.tr.localScale = new Vector3(GroundScript.width, GroundScript.tr.localScale.y, GroundScript.tr.localScale.z + z);
	}

	private static GroundScript scr;

	private static Transform tr;

	public static float width;

	public MeshRenderer matGround;
}
