/*
 * Acts as a one-shot floor button. The first player entry lowers the first child, triggers the
 * linked WallMove and swaps every material slot to the pass material. ResetValues restores the
 * position, the materials and the flag so the button can fire again.
 */
using UnityEngine;

public class ButtonTrigger : MonoBehaviour
{
	private void Start()
	{
		// The original materials array is cached so that ResetValues can put it back.
		this.startMat = this.mr.materials;
		this.passMat = new Material[this.startMat.Length];
		for (int i = 0; i < this.startMat.Length; i++)
		{
			this.passMat[i] = this.pass;
		}
	}

	public void ResetValues()
	{
		base.transform.GetChild(0).localPosition = new Vector3(0f, 1.2f, 0.5f);
		this.mr.materials = this.startMat;
		this.triggered = false;
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && this.triggered != true)
		{
			this.triggered = true;
			base.transform.GetChild(0).localPosition = new Vector3(0f, 0.9f, 0.5f);
			this.wallMove.Trigger();
			this.mr.materials = this.passMat;
		}
	}

	public WallMove wallMove;

	public MeshRenderer mr;

	public Material pass;

	private Material[] startMat;

	private Material[] passMat;

	private bool triggered;
}
