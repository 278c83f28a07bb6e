using System.Xml;
using System.Xml.Linq;

namespace 破解会让电脑无限重启;

/// <summary>
/// Wraps an XObject; a subclass may pass null and supply NodeType itself.
/// </summary>
internal abstract class XNodeBase
{
	private readonly XObject xmlObject;

	protected XNodeBase(XObject xmlObject)
	{
		this.xmlObject = xmlObject;
	}

	public virtual XmlNodeType NodeType
	{
		get
		{
			return xmlObject != null ? xmlObject.NodeType : XmlNodeType.None;
		}
	}
}
