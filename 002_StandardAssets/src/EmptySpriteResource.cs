using UnityEngine;

/// <summary>
/// Holds a blank 1x1 sprite.
/// </summary>
public class EmptySpriteResource
{
	public Sprite Sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero);
}
