// Stand-in for the Unity engine, written for this project (not Unity): the UI components
// (UnityEngine.UI). A UI component's object gets a RectTransform.
namespace UnityEngine.UI;

[StandInCopyAll]
public class Graphic : MonoBehaviour
{
    public virtual Color color { get; set; } = Color.white;
    public bool raycastTarget { get; set; } = true;
    /// <summary>
    /// When unset, this gives null; Unity's Graphic returns its default material instead.
    /// </summary>
    public virtual Material material { get; set; }
    public RectTransform rectTransform => transform as RectTransform;
}

public class MaskableGraphic : Graphic { }

[StandInCopyAll]
public class Image : MaskableGraphic
{
    float fill = 1f;
    public Sprite sprite { get; set; }
    public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
}

[StandInCopyAll]
public class RawImage : MaskableGraphic
{
    public Texture texture { get; set; }
}

[StandInCopyAll]
public class Text : MaskableGraphic
{
    public virtual string text { get; set; } = "";
    public Font font { get; set; }
    public int fontSize { get; set; } = 14;
    public TextAnchor alignment { get; set; }
    public HorizontalWrapMode horizontalOverflow { get; set; }
    public VerticalWrapMode verticalOverflow { get; set; }
}

[StandInCopyAll]
public class ScrollRect : MonoBehaviour
{
    public bool vertical { get; set; } = true;
}
