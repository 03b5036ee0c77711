/*
 * Plays one light-impact haptic through MMVibrationManager each time it is called.
 */
using MoreMountains.NiceVibrations;

namespace PELRIRIA
{
	public static class Vibe
	{
		public static void Play()
		{
			MMVibrationManager.Haptic(HapticTypes.LightImpact);
		}
	}
}
