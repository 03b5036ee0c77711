using UnityEngine;

public class Chimney : MonoBehaviour
{
	/// <summary>
	/// Without a box set, the first child is the box; without trBox, the box is placed at this object.
	/// </summary>
	public void FindMyBox()
	{
		if (this.box == null)
		{
			this.box = base.transform.GetChild(0).gameObject;
		}
		if (this.trBox == null)
		{
			this.trBox = base.transform;
		}
	}

	public GameObject box;

	public Transform trBox;
}
