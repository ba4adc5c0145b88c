// Stand-in for the maker's TELTATRO.XmlKit: builds one XML element and gives its text.
using System.Xml;

namespace TELTATRO.XmlKit
{
	public class XmlNodeCreator
	{
		#region PROPERTIES

		public XmlElement Node { get; private set; }
		#endregion

		public XmlNodeCreator(string name)
		{
			Node = new XmlDocument().CreateElement(name);
		}

		public override string ToString()
		{
			return Node.OuterXml;
		}
	}
}
