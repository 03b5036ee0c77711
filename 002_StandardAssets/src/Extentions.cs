using System;
using System.Collections.Generic;
using System.Text;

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

	/// <summary>
	/// One "key\tTrue" or "key\tFalse" line per entry.
	/// </summary>
	public static string Save(this Dictionary<string, bool> table)
	{
		StringBuilder stringBuilder = new StringBuilder();
		foreach (KeyValuePair<string, bool> keyValuePair in table)
		{
			stringBuilder.Append(keyValuePair.Key).Append('\t').Append(keyValuePair.Value).Append('\n');
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Reads a string written by Save over the table; keys not in it keep their value.
	/// </summary>
	public static void Load(this Dictionary<string, bool> table, string data)
	{
		foreach (string line in data.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
		{
			string[] array = line.Split('\t');
			table[array[0]] = bool.Parse(array[1]);
		}
	}

	private static Random rng = new Random();
}
