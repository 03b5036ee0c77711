/*
 * One multiplier segment of the end meter. Init adds it to GameManager.allMeter with m = 1 + 2 ×
 * id, so id 2 gives 5. Trigger hides it only when its z differs from the static last, which
 * ResetValues sets to 99.
 */
using UnityEngine;

public class MeterPart : MonoBehaviour
{
	public void Init(int id)
	{
		this.id = id;
		this.m = 1 + id * 2;
		GameManager.allMeter.Add(this);
	}

	public void Trigger()
	{
		if (MeterPart.last != base.transform.position.z)
		{
			VfxManager.scr.SpawnParticle(5, base.transform.position);
			this.mr.enabled = false;
			this.triggered = true;
			MeterPart.last = base.transform.position.z;
		}
	}

	public void ResetValues()
	{
		this.id = 0;
		this.triggered = false;
		this.mr.enabled = true;
		MeterPart.last = 99f;
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Stickman"))
		{
			PlayerScript.scr.stickmans.Add(other.GetComponent<StickmanScript>());
			PlayerScript.scr.GetStickmanDistance();
		}
	}

	public MeshRenderer mr;

	private int id;

	private int m;

	private bool triggered;

	public static float last;
}
