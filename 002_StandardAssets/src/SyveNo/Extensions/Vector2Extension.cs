using UnityEngine;

namespace SyveNo.Extensions
{
    /// <summary>
    /// Useful extension methods for Unity's Vector2 class.
    /// </summary>
    public static class Vector2Extension
    {
        /// <summary>
        /// Rotate vector by degrees.
        /// </summary>
        public static Vector2 Rotate(this Vector2 v, float degrees)
        {
            float radians = degrees * Mathf.Deg2Rad;
            float sin = Mathf.Sin(radians);
            float cos = Mathf.Cos(radians);
            // Positive degrees turn counterclockwise; e.g. (1, 0) rotated 90 gives about (0, 1),
            // with float rounding.
            return new Vector2(v.x * cos - v.y * sin, v.x * sin + v.y * cos);
        }
    }
}
