/*
 * Precomputes three 32-bit masks indexed by XmlNodeType value, so a node-kind test is a single bit
 * check: textual kinds, kinds accepted by content reads, and kinds that carry a value.
 */
namespace System.Xml {
	using System.Diagnostics;
	using System.Reflection;
	using System.Xml.Serialization;
	using System.Xml.Schema;

	[DebuggerDisplayAttribute ("{ReadState}, NodeType = {NodeType}, IsEof = {EOF}")]
	[DefaultMemberAttribute ("Item")]
	[DebuggerDisplayAttribute ("{ReadState}, NodeType = {NodeType}, IsEof = {EOF}")]
	public abstract class XmlReader
	{
		static XmlReader ()
		{
			foreach (int i in System.Enum.GetValues (typeof (XmlNodeType))) {
				// A value outside 0..31 cannot map to a bit of a uint, so type initialization
				// fails rather than building wrong masks.
				if ((i & 0x1f) != i)
					throw new Exception ("Not goodassumption on XmlNodeType " + i);
				// For example, Text (value 3) gives bit 8.
				uint bit = (uint) (1 << i);
				if (i == (int) XmlNodeType.Text || i == (int) XmlNodeType.Whitespace || i == (int) XmlNodeType.SignificantWhitespace || i == (int) XmlNodeType.CDATA)
					IsTextualNodeBitmap |= bit;
				if (i == (int) XmlNodeType.Element || i == (int) XmlNodeType.EntityReference || i == (int) XmlNodeType.Text || i == (int) XmlNodeType.CDATA)
					CanReadContentAsBitmap |= bit;
				if (i == (int) XmlNodeType.Attribute || i == (int) XmlNodeType.Text || i == (int) XmlNodeType.CDATA || i == (int) XmlNodeType.ProcessingInstruction || i == (int) XmlNodeType.Comment || i == (int) XmlNodeType.DocumentType || i == (int) XmlNodeType.Whitespace || i == (int) XmlNodeType.SignificantWhitespace || i == (int) XmlNodeType.XmlDeclaration)
					HasValueBitmap |= bit;
			}
		}

		/// <summary>
		/// Bit n is set when XmlNodeType n is Text, Whitespace, SignificantWhitespace or CDATA.
		/// </summary>
		static uint IsTextualNodeBitmap;
		static uint CanReadContentAsBitmap;
		static uint HasValueBitmap;
	}
}
