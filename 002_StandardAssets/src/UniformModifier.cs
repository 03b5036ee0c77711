/*
 * Procedural image modifier registered under the ID Uniform that stores one serialized float
 * radius behind a Radius property with no range check.
 */
using UnityEngine;
using UnityEngine.UI.ProceduralImage;

[ModifierID("Uniform")]
public class UniformModifier : ProceduralImageModifier
{
    public float Radius
    {
        get
        {
            return this.radius;
        }
        set
        {
            this.radius = value;
        }
    }

    public override Vector4 CalculateRadius(Rect imageRect)
    {
        return default(Vector4);
    }

    /// <summary>
    /// Serialized so the value is saved with the component.
    /// </summary>
    [SerializeField]
    private float radius;
}
