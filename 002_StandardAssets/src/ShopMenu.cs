/// <summary>
/// Holds one process-wide string in selected, which stays null until something assigns it.
/// </summary>
public static class ShopMenu
{
	public static string selected;
}
