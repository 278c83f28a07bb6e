/*
 * Exposes an XDeclaration as a node whose type is always XmlDeclaration. Version is read-only.
 * Encoding and Standalone read from and write to the wrapped declaration object, so setting them
 * changes the same XDeclaration instance the constructor received and anyone else holding it sees
 * the change.
 */
using System.Xml;
using System.Xml.Linq;

namespace 破解会让电脑无限重启;

internal sealed class XmlDeclarationNode : XNodeBase, IXmlContent, IXmlDeclarationHolder
{
	private readonly XDeclaration declaration;

	internal XDeclaration Declaration
	{
		get
		{
			return declaration;
		}
	}

	public XmlDeclarationNode(XDeclaration xDeclaration)
		: base(null)
	{
		declaration = xDeclaration;
	}

	public override XmlNodeType NodeType
	{
		get
		{
			return XmlNodeType.XmlDeclaration;
		}
	}

	public string Version
	{
		get
		{
			return Declaration.Version;
		}
	}

	public string Encoding
	{
		get
		{
			return Declaration.Encoding;
		}
		set
		{
			Declaration.Encoding = value;
		}
	}

	public string Standalone
	{
		get
		{
			return Declaration.Standalone;
		}
		set
		{
			Declaration.Standalone = value;
		}
	}
}
