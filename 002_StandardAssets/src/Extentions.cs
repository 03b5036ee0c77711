using System;
using System.Collections.Generic;

public static class Extentions
{
	/// <summary>
	/// Fisher-Yates shuffle in place; lists of 0 or 1 items are left as they are.
	/// </summary>
	public static void Shuffle<T>(this IList<T> list)
	{
		int num = list.Count;
		while (num > 1)
		{
			num--;
			// Next(num + 1) includes num, so an item may stay where it is.
			int index = Extentions.rng.Next(num + 1);
			T value = list[index];
			list[index] = list[num];
			list[num] = value;
		}
	}

	private static Random rng = new Random();
}
