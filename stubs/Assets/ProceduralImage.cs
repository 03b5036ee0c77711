// Stand-in written for this project, standing in for the Procedural UI Image asset
// (UnityEngine.UI.ProceduralImage): the modifier base and its id attribute, as the game's
// Free/Round/OnlyOneEdge/Uniform modifiers use them. Nothing is drawn.
using System;

namespace UnityEngine.UI.ProceduralImage
{
    /// <summary>Gives a corner radius (x, y, z, w) for an image rectangle.</summary>
    public abstract class ProceduralImageModifier : MonoBehaviour
    {
        public abstract Vector4 CalculateRadius(Rect imageRect);
    }

    /// <summary>Names a modifier so an image can select it by that name.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ModifierIDAttribute : Attribute
    {
        public string Name { get; }

        public ModifierIDAttribute(string name) { Name = name; }
    }
}
