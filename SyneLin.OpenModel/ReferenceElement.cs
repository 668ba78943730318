using System.Xml.Serialization;

namespace SyneLin.OpenModel
{
	/// <summary>
	/// A reference from one item of the open model to another. It keeps the id and the type name of the
	/// item, which is all the XML form carries, and the item itself once it is known (set directly or
	/// found again by <see cref="OpenModel.ReferenceElementsReconstruction"/> after reading).
	/// </summary>
	public class ReferenceElement
	{
		private int id;
		private string typeName;

		public ReferenceElement()
		{
		}

		public ReferenceElement(OpenElementId element)
		{
			Element = element;
		}

		/// <summary>Id of the referred item; the item's own id while the item is known.</summary>
		public int Id
		{
			get => Element?.Id ?? id;
			set => id = value;
		}

		/// <summary>
		/// Type name of the referred item: the name of the open model's list that holds items of its
		/// kind ("Point3D", "MatSteel", "CrossSection", ...), or for the items of a connection its own
		/// type name ("PlateData", "BeamData", ...).
		/// </summary>
		public string TypeName
		{
			get => Element != null ? OpenModel.TypeNameOf(Element.GetType()) : typeName;
			set => typeName = value;
		}

		/// <summary>The referred item, or null while it is not resolved.</summary>
		[XmlIgnore]
		public OpenElementId Element { get; set; }

		public override string ToString() => $"{TypeName}:{Id}";
	}
}
