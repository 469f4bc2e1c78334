/*
 * Defines classes that XmlSerializer maps to PPML 3 elements: a DOCUMENT root holding repeated
 * PAGE children and a page count, plus elements that reference external data and an empty
 * internal-data element. The attributes bind every element to the same namespace, so reading and
 * writing happen entirely through XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using System.Xml;





namespace SELDANOR.Scripts.VDP {
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "DOCUMENT", Namespace = "urn://www.podi.org/ppml/ppml3")]
	public class DOCUMENT {
		
		private System.Collections.Generic.List<PAGE> pages;

		private string pageCount;

		/// <summary>
		/// XmlElement on a list means each PAGE appears directly under DOCUMENT, with no wrapping
		/// element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "PAGE", Namespace = "urn://www.podi.org/ppml/ppml3")]
		public System.Collections.Generic.List<PAGE> PAGES {
			get {
				return this.pages;
			}
			set {
				this.pages = value;
			}
		}

		/// <summary>
		/// Kept as text, so it is never parsed or checked against the number of PAGES.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "PageCount")]
		public string PageCount {
			get {
				return this.pageCount;
			}
			set {
				this.pageCount = value;
			}
		}
	}

	[System.Xml.Serialization.XmlRootAttribute(ElementName = "EXTERNAL_DATA", Namespace = "urn://www.podi.org/ppml/ppml3")]
	public class EXTERNAL_DATA {
		
		private string src;

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Src")]
		public string Src {
			get {
				return this.src;
			}
			set {
				this.src = value;
			}
		}
	}

	[System.Xml.Serialization.XmlRootAttribute(ElementName = "EXTERNAL_DATA_ARRAY", Namespace = "urn://www.podi.org/ppml/ppml3")]
	public class EXTERNAL_DATA_ARRAY {
		
		private string src;

		private int index;

		private string indexUsage;

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Src")]
		public string Src {
			get {
				return this.src;
			}
			set {
				this.src = value;
			}
		}

		
		/// <summary>
		/// Being an int, a non-numeric Index attribute makes deserialization fail.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Index")]
		public int Index {
			get {
				return this.index;
			}
			set {
				this.index = value;
			}
		}

		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "IndexUsage")]
		public string IndexUsage {
			get {
				return this.indexUsage;
			}
			set {
				this.indexUsage = value;
			}
		}
	}

	
	/// <summary>
	/// Has no members, so no attributes or children of this element are kept when deserializing.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "INTERNAL_DATA", Namespace = "urn://www.podi.org/ppml/ppml3")]
	public class INTERNAL_DATA {
	}
}
