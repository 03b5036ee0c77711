// Stand-in written for this project, standing in for the Nice Vibrations asset
// (MoreMountains.NiceVibrations). The device is not rebuilt: Haptic only records the call.
namespace MoreMountains.NiceVibrations
{
    public enum HapticTypes { Selection, Success, Warning, Failure, LightImpact, MediumImpact, HeavyImpact }

    public static class MMVibrationManager
    {
        /// <summary>Stand-in addition: the last haptic asked for (null before any).</summary>
        public static HapticTypes? LastHaptic;

        public static void Haptic(HapticTypes type)
        {
            LastHaptic = type;
        }
    }
}
