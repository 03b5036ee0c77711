using System;
using System.Text;

/// <summary>
/// Reversible encoding of saved strings: Base64 of the UTF-8 bytes.
/// </summary>
public static class BinaryManager
{
	public static string EncodeStr(string str)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
	}

	public static string DecodeStr(string str)
	{
		return Encoding.UTF8.GetString(Convert.FromBase64String(str));
	}
}
