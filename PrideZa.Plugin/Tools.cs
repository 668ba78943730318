using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace PrideZa.Plugin
{
	/// <summary>
	/// The XML a link hands its models over in, the same that <see cref="ApplicationBIMAsync"/> writes,
	/// so <see cref="ApplicationBIMAsync.ReadModel"/> and <see cref="ApplicationBIMAsync.ReadModels"/>
	/// read it back; open-model documents read from their XML text; and the debugging of a link that its
	/// host starts.
	/// </summary>
	public static class Tools
	{
		private static readonly XmlSerializer ModelSerializer = new XmlSerializer(typeof(ModelBIM));
		private static readonly XmlSerializer ModelsSerializer = new XmlSerializer(typeof(List<ModelBIM>));

		public static string ModelToXml(ModelBIM model) => Serialize(ModelSerializer, model);

		public static string ModelToXml(List<ModelBIM> models) => Serialize(ModelsSerializer, models);

		/// <summary>An object of type <typeparamref name="T"/> read from XML whose root is the type's element.</summary>
		/// <exception cref="InvalidOperationException">The XML does not hold a <typeparamref name="T"/>.</exception>
		public static T DeserializeModel<T>(string xml)
		{
			using var reader = new StringReader(xml);
			return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
		}

		/// <summary>
		/// An open model container read from XML, with the model's references resolved (a container without a
		/// model stays so).
		/// </summary>
		public static SyneLin.OpenModel.OpenModelContainer OpenModelContainerFromXml(string xml)
		{
			var container = DeserializeModel<SyneLin.OpenModel.OpenModelContainer>(xml);
			container?.OpenModel?.ReferenceElementsReconstruction(false);
			return container;
		}

		/// <summary>
		/// Asks to attach a debugger when the environment variable is set to any value and none is
		/// attached yet; where no debugger can be launched, the link goes on without one.
		/// </summary>
		public static void AttachDebugger(string environmentVariable)
		{
			if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable(environmentVariable)) && !Debugger.IsAttached)
			{
				Debugger.Launch();
			}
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
