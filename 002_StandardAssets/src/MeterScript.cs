/*
 * Builds the end meter and shows the multiplier the player is about to reach. Awake destroys parts
 * left from an earlier level and resets the shared list, and the first LateUpdate spawns
 * C.meterCount parts at z = C.firstMeter + C.distMeter × i. Each LateUpdate then finds the first
 * part, in list order, whose z is still ahead of the player. For that part's index i it shows the
 * multiplier, tints the ground and the chimney box with mat[i], and turns every part renderer back
 * on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MeterScript : MonoBehaviour
{
	private void Awake()
	{
		MeterScript.scr = this;
		MeterScript.once = false;
		MeterScript.end = UnityEngine.Object.FindObjectOfType<EndScript>();
		for (int i = GameManager.allMeter.Count - 1; i >= 0; i--)
		{
			GameManager.allMeter[i].ResetValues();
			UnityEngine.Object.Destroy(GameManager.allMeter[i].gameObject);
		}
		GameManager.allMeter = new List<MeterPart>();
	}

	private void LateUpdate()
	{
		if (!MeterScript.once)
		{
			this.SpawnMeters();
			MeterScript.once = true;
		}
		for (int i = 0; i < GameManager.allMeter.Count; i++)
		{
			this.txtMul.transform.position = new Vector3(MeterScript.scr.transform.position.x, this.txtMul.transform.position.y, GameManager.allMeter[i].transform.position.z);
			// The label sits 0.5 past the part's z, because 1 - 1 × 0.5 is 0.5.
			this.txtMul.transform.position += new Vector3(0f, 0f, 1f - 1f * 0.5f);
			if (GameManager.allMeter[i].transform.position.z > PlayerScript.scr.tr.position.z)
			{
				// Index 3 gives "x7", the same value that part holds in m.
				this.txtMul.text = "x" + (1 + i * 2).ToString();
				UnityEngine.Object.FindObjectOfType<GroundScript>().matGround.material = this.mat[i];
				for (int j = GameManager.allMeter.Count - 1; j >= 0; j--)
				{
					// An exception from one part is ignored, so the remaining parts are still
					// re-enabled.
					try
					{
						GameManager.allMeter[j].mr.enabled = true;
					}
					catch
					{
					}
				}
				if (MeterScript.end != null && MeterScript.end.chimneyRb != null)
				{
					MeterScript.end.chimneyRb.FindMyBox();
					// Swaps box for a new copy at trBox and destroys the one before, so one box
					// stays.
					GameObject oldBox = MeterScript.end.chimneyRb.box;
					MeterScript.end.chimneyRb.box = UnityEngine.Object.Instantiate<GameObject>(MeterScript.end.chimneyRb.box, MeterScript.end.chimneyRb.trBox.position, MeterScript.end.chimneyRb.box.transform.rotation);
					UnityEngine.Object.Destroy(oldBox);
					try
					{
						MeterScript.end.chimneyRb.box.GetComponentInChildren<MeshRenderer>().sharedMaterial = this.mat[i];
						break;
					}
					catch
					{
						break;
					}
				}
				break;
			}
		}
	}

	private void SpawnMeters()
	{
		for (int i = 0; i < C.meterCount; i++)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.prefMeterPart, new Vector3(0f, base.transform.position.y, C.firstMeter + C.distMeter * i), Quaternion.identity);
			gameObject.GetComponent<MeterPart>().Init(i);
		}
	}

	public static MeterScript scr;

	public Material[] mat;

	public Text txtMul;

	private static bool once;

	private static EndScript end;

	public GameObject prefMeterPart;
}
