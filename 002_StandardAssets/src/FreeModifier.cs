/*
 * Procedural image modifier registered under the ID Free that stores a serialized Vector4 radius
 * and exposes it through a Radius property.
 */
using UnityEngine;
using UnityEngine.UI.ProceduralImage;

[ModifierID("Free")]
public class FreeModifier : ProceduralImageModifier
{
    public Vector4 Radius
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
    /// Unity calls OnValidate in the editor when the script loads or an Inspector value changes.
    /// </summary>
    protected void OnValidate()
    {
    }

    [SerializeField]
    private Vector4 radius;
}
