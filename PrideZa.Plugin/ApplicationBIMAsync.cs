using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using SyneLin.OpenModel;

namespace PrideZa.Plugin
{
	/// <summary>
	/// The base of a host application served as a BIM link: it makes the models and hands them over as
	/// XML, selects items in the host, and names itself.
	/// </summary>
	public abstract class ApplicationBIMAsync : IApplicationBIM
	{
		private static readonly XmlSerializer ModelSerializer = new XmlSerializer(typeof(ModelBIM));
		private static readonly XmlSerializer ModelsSerializer = new XmlSerializer(typeof(List<ModelBIM>));

		protected abstract string ApplicationName { get; }

		/// <summary>Selects the given items in the host application.</summary>
		protected abstract Task ActivateInBIMAsync(List<BIMItemId> items);

		/// <summary>The model of what the host shows or has selected, as <paramref name="requestedType"/> asks; null when there is none.</summary>
		protected abstract Task<ModelBIM> ImportActiveAsync(CountryCode countryCode, RequestedItemsType requestedType);

		/// <summary>One model per group of items; null when there are none.</summary>
		protected abstract Task<List<ModelBIM>> ImportSelectionAsync(CountryCode countryCode, List<BIMItemsGroup> items);

		public string GetApplicationName() => ApplicationName;

		/// <summary>The host cannot tell its selection unless the application says otherwise.</summary>
		public virtual List<BIMItemId> GetActiveSelection() => null;

		public Task SelectAsync(List<BIMItemId> items) => ActivateInBIMAsync(items);

		public async Task<string> GetActiveSelectionModelXMLAsync(CountryCode countryCode, RequestedItemsType requestedType)
		{
			ModelBIM model = await ImportActiveAsync(countryCode, requestedType);
			return model == null ? string.Empty : Serialize(ModelSerializer, model);
		}

		public async Task<string> GetModelForSelectionXMLAsync(CountryCode countryCode, List<BIMItemsGroup> items)
		{
			List<ModelBIM> models = await ImportSelectionAsync(countryCode, items);
			return models == null ? string.Empty : Serialize(ModelsSerializer, models);
		}

		/// <summary>Reads a model back from <see cref="GetActiveSelectionModelXMLAsync"/>; null for an empty answer.</summary>
		public static ModelBIM ReadModel(string xml) =>
			string.IsNullOrEmpty(xml) ? null : Resolved((ModelBIM)ModelSerializer.Deserialize(new StringReader(xml)));

		/// <summary>Reads the models back from <see cref="GetModelForSelectionXMLAsync"/>; null for an empty answer.</summary>
		public static List<ModelBIM> ReadModels(string xml)
		{
			if (string.IsNullOrEmpty(xml))
			{
				return null;
			}

			var models = (List<ModelBIM>)ModelsSerializer.Deserialize(new StringReader(xml));
			models.ForEach(model => Resolved(model));
			return models;
		}

		private static ModelBIM Resolved(ModelBIM model)
		{
			model?.Model?.ReferenceElementsReconstruction(false);
			return model;
		}

		private static string Serialize(XmlSerializer serializer, object value)
		{
			var text = new StringBuilder();
			using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true, Encoding = Encoding.UTF8 }))
			{
				serializer.Serialize(writer, value);
			}

			return text.ToString();
		}
	}
}
