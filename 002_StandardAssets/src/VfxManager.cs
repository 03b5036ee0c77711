/*
 * Awake keeps the most recently woken instance in scr. SpawnParticle clones particles[id] at pos
 * with no rotation and plays it, so id must be a valid index into the array.
 */
using UnityEngine;

public class VfxManager : MonoBehaviour
{
	private void Awake()
	{
		VfxManager.scr = this;
	}

	public void SpawnParticle(int id, Vector3 pos)
	{
		ParticleSystem particleSystem = UnityEngine.Object.Instantiate<ParticleSystem>(this.particles[id], pos, Quaternion.identity);
		particleSystem.Play();
	}

	public static VfxManager scr;

	public ParticleSystem[] particles;
}
