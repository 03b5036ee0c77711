using UnityEngine;

namespace PELRIRIA
{
	/// <summary>
	/// Marks a coin burst that plays its sound.
	/// </summary>
	public class SoundParticleSFX : MonoBehaviour
	{
	}
}
