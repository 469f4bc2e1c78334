namespace SELDANOR.Scripts.VDP {
	/// <summary>
	/// A page of a PPML document. It has no members, so the page's content is not read.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "PAGE", Namespace = "urn://www.podi.org/ppml/ppml3")]
	public class PAGE {
	}
}
