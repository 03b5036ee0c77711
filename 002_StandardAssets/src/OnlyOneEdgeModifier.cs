/*
 * Procedural image modifier registered under the ID OnlyOneEdge. It stores a serialized float
 * radius and a serialized edge choice, and its two properties read and write those fields directly
 * without checks.
 */
using UnityEngine;
using UnityEngine.UI.ProceduralImage;

[ModifierID("OnlyOneEdge")]
public class OnlyOneEdgeModifier : ProceduralImageModifier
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

    public OnlyOneEdgeModifier.ProceduralImageEdge Side
    {
        get
        {
            return this.side;
        }
        set
        {
            this.side = value;
        }
    }

    public override Vector4 CalculateRadius(Rect imageRect)
    {
        return default(Vector4);
    }

    [SerializeField]
    private float radius;

    [SerializeField]
    private OnlyOneEdgeModifier.ProceduralImageEdge side;

    /// <summary>
    /// Top is the first member, so a newly added modifier uses the Top edge until another side is
    /// chosen.
    /// </summary>
    public enum ProceduralImageEdge
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
