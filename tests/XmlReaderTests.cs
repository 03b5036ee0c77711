using System.Reflection;
using Xunit;

public class XmlReaderTests
{
	// Job 17: the type initialiser sets one bit per node type in each of the three bitmaps.
	[Fact]
	public void TypeInitialiserBuildsTheNodeTypeBitmaps()
	{
		var type = Assembly.Load("SystemXml").GetType("System.Xml.XmlReader", true);
		uint Bitmap(string name) => (uint)type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

		// Text 3, CDATA 4, Whitespace 13, SignificantWhitespace 14.
		Assert.Equal((1u << 3) | (1u << 4) | (1u << 13) | (1u << 14), Bitmap("IsTextualNodeBitmap"));
		// Element 1, Text 3, CDATA 4, EntityReference 5.
		Assert.Equal((1u << 1) | (1u << 3) | (1u << 4) | (1u << 5), Bitmap("CanReadContentAsBitmap"));
		// Attribute 2, Text 3, CDATA 4, ProcessingInstruction 7, Comment 8, DocumentType 10,
		// Whitespace 13, SignificantWhitespace 14, XmlDeclaration 17.
		Assert.Equal(0x2659Cu, Bitmap("HasValueBitmap"));
	}
}
