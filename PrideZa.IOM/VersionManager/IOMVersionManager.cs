using System.IO;
using System.Xml;

namespace PrideZa.IOM.VersionManager
{
	/// <summary>Brings an open-model XML document to the version the open model of this program reads.</summary>
	public interface IIOMVersionManager
	{
		/// <summary>The document in <paramref name="model"/> (read from its current position) as XML text of the current version.</summary>
		string UpgradeModel(Stream model);
	}

	/// <summary>
	/// The version manager of the open model. Back end holds one version of the open model, so a well-formed
	/// document needs no step and comes back as it is, with the encoding its declaration names; a document that
	/// is no XML is refused.
	/// </summary>
	public class IOMVersionManager : IIOMVersionManager
	{
		/// <exception cref="XmlException">The stream holds no well-formed XML.</exception>
		public string UpgradeModel(Stream model)
		{
			var document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
			using (var reader = XmlReader.Create(model, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, CloseInput = false }))
			{
				document.Load(reader);
			}

			return document.OuterXml;
		}
	}
}
