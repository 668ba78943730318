using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace PrideZa.Plugin
{
	/// <summary>
	/// The XML a link hands its models over in, the same that <see cref="ApplicationBIMAsync"/> writes,
	/// so <see cref="ApplicationBIMAsync.ReadModel"/> and <see cref="ApplicationBIMAsync.ReadModels"/>
	/// read it back; and the debugging of a link that its host starts.
	/// </summary>
	public static class Tools
	{
		private static readonly XmlSerializer ModelSerializer = new XmlSerializer(typeof(ModelBIM));
		private static readonly XmlSerializer ModelsSerializer = new XmlSerializer(typeof(List<ModelBIM>));

		public static string ModelToXml(ModelBIM model) => Serialize(ModelSerializer, model);

		public static string ModelToXml(List<ModelBIM> models) => Serialize(ModelsSerializer, models);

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
