/*
 * Fetches a sprite from the EmptySpriteResource singleton on first use and caches it.
 * IsEmptySprite compares a given sprite with that cached one.
 */
using UnityEngine;

public static class EmptySprite
{
    public static Sprite Get()
    {
        Sprite result;
        if ((result = EmptySprite.instance) == null)
        {
            result = (EmptySprite.instance = Singleton<EmptySpriteResource>.Instance.Sprite);
        }
        return result;
    }

    public static bool IsEmptySprite(Sprite s)
    {
        return s == EmptySprite.Get();
    }

    private static Sprite instance;
}
